/*
 * Keeps a score fed by IncrementarPuntos notifications and advances through ten player stages at
 * fixed totals. At each threshold it destroys the current stage object, activates the next,
 * switches the visible timer, flags the entretime component and posts a reset on the matching
 * timer channel. At 77 it removes the last stage and the six-step timer, then after 5 s shows the
 * final menu and freezes time.
 */
using UnityEngine;

public class PuntajeZENRATIA : MonoBehaviour {

	/// <summary>
	/// Static and shared by every instance, and Start does not reset it.
	/// </summary>
	public static int puntuacion = 0;
	public GameObject player10;
	
	public GameObject player9;
	
	public GameObject player8;
	
	public GameObject player7;
	
	public GameObject player6;
	
	public GameObject player5;
	
	public GameObject player4;
	
	public GameObject player3;
	
	public GameObject player2;
	
	public GameObject player;

	public GameObject[] nivel;

	public TextMesh marcador;

	public TextMesh marcadorpuntajefinal;

	public GameObject entretiempofinal;

	public GameObject tiempo;

	public GameObject tiempo3;

	public GameObject tiempo6;

	public GameObject menupuntajegranja;

	public GameObject sonidogranja;

	public GameObject finalovejadivisiones;

	public GameObject Entretiempo;
	private entretime EntretiempoScript;
	// Use this for initialization
	void Start () {
		EntretiempoScript = Entretiempo.GetComponent<entretime>();
		tiempo3.SetActive(false);
		tiempo6.SetActive(false);
		ActualizarMarcador ();
		// Registers by method name, so points posted on this channel reach IncrementarPuntos.
		NotificationCenter.DefaultCenter().AddObserver(this, "IncrementarPuntos");
	
	}

	void IncrementarPuntos(Notification notificacion){
		int pts = ((int)notificacion.data);
		puntuacion+= pts;
		ActualizarMarcador ();
		// The thresholds are exact equalities. A payload greater than 1 can jump past one, for
		// example going from 2 to 4 skips the stage at 3.
		if (puntuacion == 1) {
			EntretiempoScript.seg = true;
						Destroy (player);
						player2.SetActive (true);
						NotificationCenter.DefaultCenter ().PostNotification (this, "reiniciartiempo", 1);
				}
				// At 3 the first timer display gives way to tiempo3.
				if (puntuacion == 3) {
					EntretiempoScript.seg = true;
						Destroy (player2);
						player3.SetActive (true);
					tiempo.SetActive(false);
					tiempo3.SetActive(true);
						NotificationCenter.DefaultCenter ().PostNotification (this, "reiniciartiempo", 1);
				}
				if (puntuacion == 7) {
					EntretiempoScript.seg = true;
						Destroy (player3);
						player4.SetActive (true);
						tiempo3.SetActive(true);
						NotificationCenter.DefaultCenter ().PostNotification (this, "reiniciartiempo3", 1);
						

				}
				if (puntuacion == 13) {
					EntretiempoScript.seg = true;
						Destroy (player4);
						player5.SetActive (true);
						tiempo3.SetActive(true);
						NotificationCenter.DefaultCenter ().PostNotification (this, "reiniciartiempo3", 1);
						
				}
				// From 19 on, the tiempo6 display and the reiniciartiempo6 channel are used.
				if (puntuacion == 19) {
					EntretiempoScript.seg = true;
						Destroy (player5);
						player6.SetActive (true);
					tiempo3.SetActive(false);
					tiempo6.SetActive(true);
						NotificationCenter.DefaultCenter ().PostNotification (this, "reiniciartiempo6", 1);
				}
				if (puntuacion == 29) {
					EntretiempoScript.seg = true;
						Destroy (player6);
						player7.SetActive (true);
						tiempo6.SetActive(true);
						NotificationCenter.DefaultCenter ().PostNotification (this, "reiniciartiempo6", 1);
				}
				if (puntuacion == 41) {
					EntretiempoScript.seg = true;
						Destroy (player7);
						player8.SetActive (true);
						NotificationCenter.DefaultCenter ().PostNotification (this, "reiniciartiempo6", 1);
				}
				if (puntuacion == 53) {
					EntretiempoScript.seg = true;
						Destroy (player8);
						player9.SetActive (true);
						NotificationCenter.DefaultCenter ().PostNotification (this, "reiniciartiempo6", 1);
				}
				if (puntuacion == 65) {
					EntretiempoScript.seg = true;
						Destroy (player9);
						player10.SetActive (true);
						NotificationCenter.DefaultCenter ().PostNotification (this, "reiniciartiempo6", 1);
				}
				if (puntuacion == 77) {
					EntretiempoScript.seg = true;
						Destroy (player10);
						Destroy (tiempo6);
						entretiempofinal.SetActive (true);
						// The final menu appears 5 s later, in puntosfinales.
						Invoke ("puntosfinales", 5f);
				}
	}

	void ActualizarMarcador(){
		marcador.text = "" + puntuacion;
		marcadorpuntajefinal.text = "" + puntuacion;
	}

	void puntosfinales(){
		menupuntajegranja.SetActive (true);
		// Pausing scaled time freezes the game behind the menu, while the farm sound object is
		// switched off and finalovejadivisiones' audio is stopped.
		Time.timeScale=0;
		sonidogranja.SetActive(false);
		finalovejadivisiones.audio.Stop();
	}


}
