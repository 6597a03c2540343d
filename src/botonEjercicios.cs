/*
 * Makes an object act as an event button. A press posts the gestorEventosJuego notification
 * carrying tipoDeEvento, and hovering or pressing swaps the object to a scale 0.2 larger than its
 * starting one.
 */
using UnityEngine;

public class botonEjercicios : MonoBehaviour
{
	public int tipoDeEvento;
	
	private Vector3 scalaBotonGrande;
	private Vector3 scalaBotonNormal;

	
	void Start ()
	{
		// Both scales are fixed values taken once in Start, so repeated hovers and clicks never
		// change the object's size over time.
		scalaBotonGrande = new Vector3(transform.localScale.x + 0.2f,transform.localScale.y+0.2f, transform.localScale.z) ;
		scalaBotonNormal = new Vector3(transform.localScale.x ,transform.localScale.y, transform.localScale.z) ;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnMouseDown(){
		NotificationCenter.DefaultCenter ().PostNotification (this, "gestorEventosJuego", tipoDeEvento);
		transform.localScale = scalaBotonGrande;
	}
	void OnMouseUp(){

		transform.localScale = scalaBotonNormal;

	}
	
	void OnMouseOver(){
		transform.localScale = scalaBotonGrande;
	}
	void OnMouseExit(){
		transform.localScale = scalaBotonNormal;
	}



}
