/*
 * Spawns waves of three trucks picked at random from Objetos. When varbool is set, Update clears
 * it, spawns one truck at once and schedules two more at 4 s and 8 s.
 */
using UnityEngine;

public class GeneradorCamiones : MonoBehaviour {

	public GameObject[] Objetos;
	
	int ContGenerador;
	public bool varbool;
	int aux;
	// Use this for initialization
	void Start () 
	{
		varbool = false;
	
	}
	
	// Update is called once per frame
	void Update () {
		if (varbool) {
			// Clearing the flag first makes each request produce exactly one wave.
			varbool = false;
			Generar();
			Invoke ("Generar", 4);
			Invoke ("Generar", 8);
		}

	}

	void Generar()
	{
		// The integer Random.Range excludes the maximum, so aux is 0-999. Ranges of about 200 map
		// to indexes 0-4, for example 350 gives 1, so Objetos needs five entries.
		aux =Random.Range (0, 1000);
		if (aux <=  200) 
		{
			aux = 0;
		}
		else
			if (200<aux && aux <=400)	
			{
				aux = 1;
			}
			else
				if (400 <aux && aux <=600)
				{
					aux = 2;
				}
				else
					if (600<aux && aux <=800)
					{
						aux = 3 ;
					}
					else
						if (800 <aux && aux<=1000)
						{
							aux = 4;
						}
			
		Instantiate (Objetos [aux], transform.position, Quaternion.identity);
	}
}
