/*
 * Progress bar that lights its parts in order, a share for each product completed.
 */
using UnityEngine;

public class indicatorProgressBar : MonoBehaviour {

	public string nombreBarra;
	public GameObject[] partesBarra;
	int punteroParteBarraON;
	float ratadeActivacionPartes;
	int impulsosDeActivacion;
	public float cantidadDeProductos;
	float indicadorNivelBarra;

	void Start () {

		if(partesBarra.Length > 0)
		{
			// Float division: parts per product.
			ratadeActivacionPartes = partesBarra.Length/cantidadDeProductos;
			indicadorNivelBarra = 0;
		}
	}
	
	void Update () {
	
	}

	public void activarParte()
	{
		indicadorNivelBarra = indicadorNivelBarra+ratadeActivacionPartes;
		// Rounds to the nearest whole part. With 10 parts and 4 products the rate is 2.5, so the
		// first call lights 3 parts and the second lights 5.
		punteroParteBarraON =(int) (indicadorNivelBarra+0.5f);
		for(int a=0;a<punteroParteBarraON;a++)
		{
			partesBarra[a].SetActive(true);
		}
	}
}
