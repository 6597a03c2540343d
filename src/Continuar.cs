/*
 * Resume button: restores normal time, re-enables background sound and hides the overlay, mute
 * image and pause menu.
 */
using UnityEngine;

public class Continuar : MonoBehaviour {
	public GameObject menuPausa;
	public GameObject pantallaNegra;
	public GameObject sonidoFondo;
	public GameObject volmute;
	void Start () {
		
	}

	void Update () {
	
	}

	void OnMouseDown()
	{
		Time.timeScale = 1;
		sonidoFondo.SetActive(true);
		pantallaNegra.SetActive(false);
		volmute.SetActive (false);
		menuPausa.SetActive (false);

	}
}
