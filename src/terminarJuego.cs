/*
 * Ends the game when a trigger contact comes from an object tagged BloquesTap: it plays this
 * object's audio, shows aserrin and posts FinDelJuego on eventosDelJuego.
 */
using UnityEngine;

public class terminarJuego : MonoBehaviour {

	private bloquePregunta pBlock;
	public GameObject aserrin;

	void Start () {	
		pBlock= GetComponentInParent<bloquePregunta>();			
	}
	
	// Update is called once per frame
	void Update () {
	
	}

   void OnTriggerEnter2D( Collider2D col)
	{
        //notificacion CG
        print("FIN DEL JUEGO");
		if(col.gameObject.tag== "BloquesTap")
		{
			audio.Play();
			aserrin.SetActive(true);

            NotificationCenter.DefaultCenter().PostNotification(this, "eventosDelJuego",Notificaciones.eventosDelJuego.FinDelJuego);
		}
	}
}
