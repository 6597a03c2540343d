using UnityEngine;

/// <summary>
/// Spawns one piece every 15 frames until conteo reaches Cantidad, then stops for good.
/// </summary>
public class GeneradorDominoFinal : MonoBehaviour 
{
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
	void Update ()
	{
		if(iniciar == true)
		{
			// Frame 0 spawns, so Cantidad 45 gives spawns at frames 0, 15 and 30.
			if(conteo%15 == 0)
			{
				Generar();
			}
			conteo++;
			// If Cantidad is zero or negative this equality is never met and spawning never ends.
			if(conteo == Cantidad)
			{
				iniciar = false;
				conteo = 0;
			}
		}

	}
	
	void Generar()
	{
		// Only the first three entries of obj are ever used; obj needs at least three.
		Instantiate(obj[Random.Range(0,3)],transform.position, Quaternion.identity);
	}
}
