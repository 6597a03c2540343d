/*
 * On click, sets Time.timeScale back to 1 and loads the scene named nombreJuego.
 */
using UnityEngine;

public class BotonReiniciarTMarket : MonoBehaviour
{
	public string nombreJuego; 

	void OnMouseDown()
	{
		Time.timeScale = 1; 
		Application.LoadLevel(nombreJuego);
	}

}
