/*
 * Drives one toll booth's visuals, using its GameObject name as its id. cerrar lowers the barrier
 * and shows red, abrir raises it, shows green and hides the three bill images, and funcionpaje
 * shows the bill that matches a car's amount.
 */
using UnityEngine;

public class CtrlP1 : MonoBehaviour {
	public GameObject arriba;
	public GameObject abajo;
	public GameObject rojo;
	public GameObject verde;


	public GameObject bi15;
	public GameObject bi20;
	public GameObject bi25;

	private MovercPeaje dineroDelCarro;
	private string nombrecarro;
	private bool comprobar = true;


	public string soyElPeajeNumero;
	// Use this for initialization
	void Start () {
		// MovercPeaje and Activabarraro copy this name, so the notifications they send carry it,
		// and abrirYcerrarPeajes compares it with CtrlP1, CtrlP2 and CtrlP3.
		soyElPeajeNumero=this.name;
	}//Start
	
	// Update is called once per frame
	void Update () {
	}//Update
	
	public void abrir() {
		arriba.SetActive(true);
		abajo.SetActive(false);

		verde.SetActive(true);
		rojo.SetActive(false);

		bi15.SetActive(false);
		bi20.SetActive(false);
		bi25.SetActive(false);
	}//abrir

	public void cerrar() {
		arriba.SetActive(false);
		abajo.SetActive(true);


		verde.SetActive(false);
		rojo.SetActive(true);
		
	}//cerrar

	/// <summary>
	/// A bill shows only when the name equals this object's name, and only 15000, 20000 or 25000
	/// map to a bill; any other amount shows nothing. Shown bills stay on until abrir hides them.
	/// </summary>
	public void funcionpaje(int dineroparapagar,string nombrepeaje){
		if (nombrepeaje==this.name) {
			if(dineroparapagar==15000){
				bi15.SetActive(true);
			}//if
			if(dineroparapagar==20000){
				bi20.SetActive(true);
			}//if
			if(dineroparapagar==25000){
				bi25.SetActive(true);
			}//if
		}//if
		if (nombrepeaje==this.name) {
			if(dineroparapagar==15000){
				bi15.SetActive(true);
			}//if
			if(dineroparapagar==20000){
				bi20.SetActive(true);
			}//if
			if(dineroparapagar==25000){
				bi25.SetActive(true);
			}//if
		}//if
		if (nombrepeaje==this.name) {
			if(dineroparapagar==15000){
				bi15.SetActive(true);
			}//if
			if(dineroparapagar==20000){
				bi20.SetActive(true);
			}//if
			if(dineroparapagar==25000){
				bi25.SetActive(true);
			}//if
		}//if
		if (nombrepeaje==this.name) {
			if(dineroparapagar==15000){
				bi15.SetActive(true);
			}//if
			if(dineroparapagar==20000){
				bi20.SetActive(true);
			}//if
			if(dineroparapagar==25000){
				bi25.SetActive(true);
			}//if
		}//if
	}//funcionpaje
}//CtrlP1
