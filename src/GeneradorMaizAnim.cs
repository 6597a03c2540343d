using UnityEngine;

public class GeneradorMaizAnim : MonoBehaviour {

	public GameObject[] obj;
	
	int conteo;
	bool iniciar;
	public int Cantidad;
	// Use this for initialization
	void Start () 
	{
		iniciar = true;
	
	}
	
	// Update is called once per frame
	void Update () {
		if (iniciar) {
			// Spawns on every eighth frame; with Cantidad 40 that makes 5 grains.
			if(conteo %8 == 0){
				Generar();
			}
			         conteo = conteo + 1;
			     // If Cantidad is 0 or negative, conteo never equals it and spawning never stops.
			     if(conteo == Cantidad){
				     iniciar = false;
				conteo = 0;
			}
		} 
	}
	
	void Generar()
	{
		Instantiate(obj[0],transform.position,Quaternion.identity);
	}

}
