/*
 * Pause toggle: pausing freezes time, silences background sound and shows the overlay and menu.
 * Toggling again restores them and hides the mute image.
 */
using UnityEngine;

public class Pausa : MonoBehaviour {
	public GameObject imagenVolmute;
	public GameObject pantallaNegra;
	public GameObject sonidoFondo;
	public GameObject menuPausa;

	bool pausado = true;

	void Start () {
		// Starts true and flips here, so the first click pauses.
		pausado = !pausado;
	}

	void Update () {

	}

	void OnMouseDown()
	{
		pausado = !pausado;
		if (pausado) {
			Time.timeScale = 0;
			sonidoFondo.SetActive(false);
			pantallaNegra.SetActive(true);
			menuPausa.SetActive(true);
		}

		if (!pausado) {
			Time.timeScale = 1;
			imagenVolmute.SetActive(false);
			sonidoFondo.SetActive(true);
			menuPausa.SetActive(false);
			pantallaNegra.SetActive(false);
		}

	}
}
