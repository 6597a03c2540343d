/*
 * Start hides carga, and carga is shown when an object tagged bola1 to bola3 or oveja4 to oveja7
 * enters this trigger. Any other tag leaves carga as it is.
 */
using UnityEngine;

public class colliderZENRATIA : MonoBehaviour {
	
	public GameObject carga;
	//contador es igual a la cantidad de ovejas que va necesitar.
	private int contadorovejas;
	void Start () 
	{

		carga.SetActive (false);
		contadorovejas = 0;
	}
	


	void Update () {


	}
	
	void OnTriggerEnter2D (Collider2D coll)
	{
		if (coll.gameObject.tag == "bola1") {
						carga.SetActive (true);
				}
				
				if (coll.gameObject.tag == "bola2") {

			// Only bola2 and bola3 add to contadorovejas, which Start sets to 0.
			contadorovejas ++;
						carga.SetActive (true);

				}
				if (coll.gameObject.tag == "bola3") {
					contadorovejas ++;
						carga.SetActive (true);
				
				}
				
				if (coll.gameObject.tag == "oveja4") {
						carga.SetActive (true);
				
				}
				
				if (coll.gameObject.tag == "oveja5") {
						carga.SetActive (true);
				
				}
				
				
				if (coll.gameObject.tag == "oveja6") {
						carga.SetActive (true);
				
				}
				
				if (coll.gameObject.tag == "oveja7") {
						carga.SetActive (true);
				
				}
				
			


	}


}
