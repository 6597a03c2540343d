/*
 * On click, shows the intro animation and disables its own collider and renderer. After 0.35 s it
 * activates the clock, controller and generator objects, and at 0.5 s it hides the animation.
 */
using UnityEngine;

public class IniciandoPollos : MonoBehaviour {
	
	public GameObject Reloj,CtrlGeneralpollos,GenerarAsador,AnimacionIntroPollos;
	
	
	void OnMouseDown()
	{
		print ("Dio Click");
		
		AnimacionIntroPollos.SetActive(true);
		collider2D.enabled = false;
		renderer.enabled = false;
		
		Invoke("iniciandopollos",0.35f);
		Invoke("Deteneranimacioninicio",0.5f);
				
	}
	
	void iniciandopollos()
	{
		
		Reloj.SetActive(true);
		CtrlGeneralpollos.SetActive(true);
		GenerarAsador.SetActive(true);
		
	}
	
	void Deteneranimacioninicio()
	{
		
		AnimacionIntroPollos.SetActive(false);
		
	}
	
}
