/*
 * Runs a box-sending sequence after a click. The click hides the send button and starts two timers
 * that Update counts down each frame.
 */
using UnityEngine;

public class Cajaxerrada : MonoBehaviour 
{

	public GameObject soporte,EnviarPedidoAnima,Btncontinuar,Btnenviar;
	public AudioClip SonidoMoto;
	float seg =  0.5f;
	float seg2 = 1.3f;
	
	bool click;
	bool activarsonido;
	
	void Start () 
	{
		
	}

	void Update () 
	{
		

		
		if(click)
		{
			
			seg-= Time.deltaTime;
			
			
			// After 0.5 s the box and its collider are hidden and the send animation is shown.
			// These calls repeat every frame while seg stays at or below 0.
			if(seg <= 0)
			{
				renderer.enabled = false;
				collider2D.enabled = false;
				soporte.SetActive(false);
				EnviarPedidoAnima.SetActive(true);
			
			}
			
			// At 1.2 s (0.5 then 0.7 more), the animation ends and "EventoArrancar" with 1 is
			// posted. This happens again on every following frame while click stays true.
			if(seg <= -0.7f)
			{
				
				EnviarPedidoAnima.SetActive(false);
				soporte.SetActive(true);
				Btncontinuar.SetActive(true);
				
				NotificationCenter.DefaultCenter().PostNotification(this, "EventoArrancar", 1);
				
			}
		}
		
		
		if(activarsonido)
		{	
			seg2 -= Time.deltaTime;
			
			
			// SonidoMoto plays once, 1.3 s after the click, because activarsonido is cleared
			// before playing.
			if(seg2 <= 0)
			{
				activarsonido = false;
				
				if(!activarsonido)
				{
				
						audio.clip = SonidoMoto;
						audio.Play();
							
				}
				
			}
			
		}
		
	}
	
	void OnMouseDown()
	{
		
		activarsonido = true;
		click = true;
		Btnenviar.SetActive(false);
		
		
	}
	
}
