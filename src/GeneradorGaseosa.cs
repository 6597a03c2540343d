/*
 * When the shared habilitarclick flag allows it, a click shows the cup and its animation for
 * tipogaseo. After a 3.8-second countdown both are hidden and that type's prefab spawns here.
 * Spawning turns the collider off, and it comes back once habilitarclick is true again.
 */
using UnityEngine;

public class GeneradorGaseosa : MonoBehaviour {
		public GameObject[] obj;
		public GameObject[] AnimacionesVaso;
		public GameObject[] Vaso;
		public int tipogaseo;
		private bool  iniciarllenado;
		private float segundos = 3.8f;
	
		// Use this for initialization
		void Start () {
		
		}
		// Update is called once per frame
		void Update () {

		if (iniciarllenado == true) {
			segundos -= Time.deltaTime;
			if(segundos <= 0f){
				Vaso[tipogaseo].SetActive(false);
				AnimacionesVaso[tipogaseo].SetActive(false);
				Generar();//Genera el objeto de gaseosa cuando llega a los 0.
				iniciarllenado = false;
				segundos = 3.8f;
			}
		}
		if (CtrlGeneralcomidasrapidas.habilitarclick == true) {
			GetComponent<Collider2D>().enabled = true;
		}

		}
		
		void OnMouseDown(){
		if(CtrlGeneralcomidasrapidas.habilitarclick == true){
			// Clearing the shared flag first makes every other handler that reads it refuse clicks
			// until it is set again.
			CtrlGeneralcomidasrapidas.habilitarclick = false;
			Vaso[tipogaseo].SetActive(true);
			AnimacionesVaso[tipogaseo].SetActive(true);
			iniciarllenado = true;
		}
		}
		


		void Generar(){

		GetComponent<Collider2D>().enabled = false;
		Instantiate(obj[tipogaseo],transform.position,Quaternion.identity);
		}
}
