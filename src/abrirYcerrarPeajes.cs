/*
 * Listens for abrir and cerrar notifications whose data names a toll as CtrlP1, CtrlP2 or CtrlP3,
 * and switches that toll's object groups. abrir shows the Activado objects and hides the
 * Desactivado ones. cerrar hides both groups and the money bubbles and shows the broken barrier,
 * which Update hides again after tiempo, one second. Each toll has its own flag and timer, so the
 * three tolls run independently.
 */
using UnityEngine;

public class abrirYcerrarPeajes : MonoBehaviour {
	private float segun1;
	private float segun2;
	private float segun3;

	public GameObject[] peaje1Activado;
	public GameObject[] peaje1Desactivado;
	public GameObject[] peaje2Activado;
	public GameObject[] peaje2Desactivado;
	public GameObject[] peaje3Activado;
	public GameObject[] peaje3Desactivado;

	public GameObject[] globodinerop1;
	public GameObject[] globodinerop2;
	public GameObject[] globodinerop3;

	/// <summary>
	/// True means no broken-barrier timer is running for that toll; cerrar sets it to false to
	/// start one.
	/// </summary>
	private bool activarbarrarrota1=true;
	private bool activarbarrarrota2=true;
	private bool activarbarrarrota3=true;
	public GameObject barrarotapeaje1;
	public GameObject barrarotapeaje2;
	public GameObject barrarotapeaje3;

	private float tiempo = 1f;

	// Use this for initialization
	void Start () {
		//tiempo vuelta normal barras
		segun1 = tiempo;
		segun2 = tiempo;
		segun3 = tiempo;

		NotificationCenter.DefaultCenter().AddObserver(this,"abrir");
		NotificationCenter.DefaultCenter().AddObserver(this,"cerrar");
	}//Start
	
	// Update is called once per frame
	void Update () {
		//vuelta animacion barra1
		if (activarbarrarrota1 == false) {
			// Toll 1 counts down segun2 and toll 2 counts down segun1. Each timer is reset to
			// tiempo when it fires, so the next cerrar waits the full second again.
			segun2-=Time.deltaTime;
			if(segun2 <=0)
			{
				barrarotapeaje1.SetActive(false);
				activarbarrarrota1=true;
				segun2 = tiempo;
			
			}
		}//if

		//vuelta animacion barra2
		if (activarbarrarrota2 == false) {
			segun1-=Time.deltaTime;
			if(segun1 <=0)
			{
				barrarotapeaje2.SetActive(false);
				activarbarrarrota2=true;
				segun1 = tiempo;
				
			}
		}//if

		//vuelta animacion barra3
		if (activarbarrarrota3 == false) {
			segun3-=Time.deltaTime;
			if(segun3 <=0)
			{
				barrarotapeaje3.SetActive(false);
				activarbarrarrota3=true;
				segun3 = tiempo;
				
			}
		}//if


	}//Update
	public void abrir(Notification notification) {
		// The data is compared as text through ToString, so a name that matches none of the three
		// does nothing.
		if (notification.data.ToString () == "CtrlP1") {
			// The loop runs over the Activado array but also indexes the Desactivado array, so
			// each Desactivado array must be at least as long as its Activado array.
			for (int i =0;i<peaje1Activado.Length;i++){
				peaje1Activado[i].SetActive(true);
				peaje1Desactivado[i].SetActive(false);
			}//for
			for (int i =0;i<globodinerop1.Length;i++){
				globodinerop1[i].SetActive(false);
			}//for


		}
		if (notification.data.ToString () == "CtrlP2") {
			for (int i =0;i<peaje2Activado.Length;i++){
				peaje2Activado[i].SetActive(true);
				peaje2Desactivado[i].SetActive(false);
			}//for
			for (int i =0;i<globodinerop2.Length;i++){
				globodinerop2[i].SetActive(false);
			}//for

		}
		if (notification.data.ToString () == "CtrlP3") {
			for (int i =0;i<peaje3Activado.Length;i++){
				peaje3Activado[i].SetActive(true);
				peaje3Desactivado[i].SetActive(false);
			}//for
			for (int i =0;i<globodinerop3.Length;i++){
				globodinerop3[i].SetActive(false);
			}//for

		}
	}//abrir
	public void cerrar(Notification notification) {
		if (notification.data.ToString () == "CtrlP1") {
			for (int i =0;i<peaje1Activado.Length;i++){
				peaje1Activado[i].SetActive(false);
				peaje1Desactivado[i].SetActive(false);
			}//for
			for (int i =0;i<globodinerop1.Length;i++){
				globodinerop1[i].SetActive(false);
			}//for

			// A second cerrar while the bar still shows does not restart its timer, because only
			// the flag and the object are set here.
			activarbarrarrota1=false;
			barrarotapeaje1.SetActive(true);
		}
		if (notification.data.ToString () == "CtrlP2") {
			for (int i =0;i<peaje2Activado.Length;i++){
				peaje2Activado[i].SetActive(false);
				peaje2Desactivado[i].SetActive(false);
			}//for
			for (int i =0;i<globodinerop2.Length;i++){
				globodinerop2[i].SetActive(false);
			}//for

			activarbarrarrota2=false;
			barrarotapeaje2.SetActive(true);

		}
		if (notification.data.ToString () == "CtrlP3") {
			for (int i =0;i<peaje3Activado.Length;i++){
				peaje3Activado[i].SetActive(false);
				peaje3Desactivado[i].SetActive(false);
			}//for
			for (int i =0;i<globodinerop3.Length;i++){
				globodinerop3[i].SetActive(false);
			}//for

			activarbarrarrota3=false;
			barrarotapeaje3.SetActive(true);
		}
	}//cerrar
}//Clase
