/*
 * Runs a driver's waiting timer at a toll. Entering a trigger tagged Tagpeajes starts a 39-second
 * countdown, scaled by the shared static tiemp0disminuir. When the countdown runs out, it takes
 * one life and 30 points and tells the named toll to close.
 */
using UnityEngine;

public class Activabarraro : MonoBehaviour {

	CtrlP1 NumeroPeaje;


	public string nombrePeaje;
	private bool iniciaconteo=true;
	
	private float tiempo1=39;
	private float seg;
	public GameObject conductor;
	private Animator Aniconductor;


	public static float tiemp0disminuir=1f;
	
	
	void Awake () {
		
		Aniconductor= conductor.GetComponent<Animator>();
		Aniconductor.speed= tiemp0disminuir;
	}

	
	void Start () {
		tiemp0disminuir=1f;
		seg = tiempo1;
	}
	
	void Update () {

		if (iniciaconteo==false) {
			// At tiemp0disminuir 2.3, the 39 seconds drain in about 17 real seconds.
			seg -= Time.deltaTime*tiemp0disminuir;
			if(seg <=0)
			{
				//se activa notificacion de sonido
				NotificationCenter.DefaultCenter().PostNotification(this,"activarsonido",1);
				vidasPeaje.vida --;

				NotificationCenter.DefaultCenter().PostNotification(this,"cerrar", nombrePeaje);
				NotificationCenter.DefaultCenter().PostNotification(this,"IncrementarPuntos", -30);				

				iniciaconteo=true;
				seg = tiempo1;

				
			}//if
			
		}//if
	}//Update

	void OnTriggerEnter2D(Collider2D other) {
		if (other.tag == "Tagpeajes") {
			NumeroPeaje=other.GetComponent<CtrlP1>();
			nombrePeaje=NumeroPeaje.soyElPeajeNumero;
			iniciaconteo = false;
		}//if
	}//OnTriggerEnter2D

	void OnTriggerExit2D(Collider2D other) {
		if (other.tag == "Tagpeajes") {
			// Leaving the trigger resets the time to 39 but does not stop the countdown.
			seg = tiempo1;
		}//if
	}//OnTriggerExit2D
}//Activabarraro
