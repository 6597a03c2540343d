/*
 * Clicking this object starts a run that spawns obj[0] every other frame for Cantidad frames while
 * pulsing Cilo's scale. The pause and advance buttons are disabled when the run starts and turned
 * back on when it ends.
 */
using UnityEngine;

public class Generadorcilo : MonoBehaviour {

	public GameObject[] obj;
	
	int conteo;
	bool iniciar;
	public int Cantidad;
	public GameObject Cilo;
	public GameObject BtnAvanzar;
	public GameObject BtnPausa;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (iniciar) {
			if(conteo %2 == 0){
				Generar();
				// Grows Cilo slightly, and escalanormal removes the same amount 0.01 s later to
				// produce a pulse.
				Cilo.gameObject.transform.localScale += new Vector3(0.006f,0.006f,0);
				Invoke("escalanormal",0.01f);
			}
		
			conteo = conteo + 1;
			// With Cantidad 10, frames 0, 2, 4, 6 and 8 spawn, giving five objects. A Cantidad of
			// zero or less is never reached, so the run would not stop.
			if(conteo == Cantidad){
				
				iniciar = false;
				// BtnPausa is toggled through its 3D collider, BtnAvanzar through its 2D one.
				BtnPausa.gameObject.collider.enabled = true;
				BtnAvanzar.gameObject.collider2D.enabled = true;
				conteo = 0;
			}
		} 
	}

	void OnMouseDown()
	{
		BtnPausa.gameObject.collider.enabled = false;
		BtnAvanzar.gameObject.collider2D.enabled = false;
		iniciar = true;
	}

	void Generar()
	{
		Instantiate(obj[0],transform.position,Quaternion.identity);
	}

	void escalanormal(){
		Cilo.gameObject.transform.localScale += new Vector3(-0.006f,-0.006f,0);
	}

}
