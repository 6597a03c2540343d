/*
 * Clicking hides this start button, shows the intro animation, enables the torta controller after
 * 0.35 s and hides the animation after 0.5 s.
 */
using UnityEngine;

public class InicioTortas : MonoBehaviour {

	public GameObject CtrlGeneraltortas;
	public GameObject AnimacionIntro;
	
	// Use this for initialization
	void Start () 
	{
		this.gameObject.renderer.enabled=true;
	
	}
	
	
	void OnMouseDown()
	{

		AnimacionIntro.SetActive(true);
		
		// With the collider off, a second click cannot schedule the Invokes again.
		this.gameObject.collider2D.enabled=false;
		this.gameObject.renderer.enabled=false;
		Invoke ("iniciando",0.35f);
		Invoke("Deteneranimacioninicio",0.5f);
		
	}
	
	
	private void  iniciando()
	{		CtrlGeneraltortas.SetActive(true);	}	
	
	private void Deteneranimacioninicio()
	{
		AnimacionIntro.SetActive(false);
	}
	
	
	
}
