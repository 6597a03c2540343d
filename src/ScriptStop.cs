/*
 * Turns on the 2D colliders of Boton and BtnAvanzar whenever anything enters this trigger, making
 * both clickable again.
 */
using UnityEngine;

public class ScriptStop : MonoBehaviour {
	
	public GameObject Boton;
	
	public GameObject BtnAvanzar;
	void OnTriggerEnter2D(Collider2D other){
		
		Boton.collider2D.enabled = true;
		BtnAvanzar.collider2D.enabled = true;
	}
}
