/*
 * Draws three on-screen buttons that drive a controlTiempoBar: start it with a 5-second time, stop
 * it, or stop it and refill it with a 30-second time.
 */
using UnityEngine;

public class botonControl : MonoBehaviour {
	public GameObject  barra;
	private controlTiempoBar barraScript;


	void Start () {

		barraScript = barra.GetComponent<controlTiempoBar>();

	}
	void OnGUI()
	{	
		if (GUI.Button (new Rect (10, 150, 80, 50), "HABILITARBARRA")) {
			barraScript.configurarTiempo(5);
			barraScript.enableBarra(true);
		}
		if (GUI.Button (new Rect (10, 200, 80, 50), "DESABILITARBARRA")) {
			barraScript.enableBarra(false);
		}
		if (GUI.Button (new Rect (10, 250, 80, 50), "RESET")) {
			barraScript.enableBarra(false);
			barraScript.resetBarra(30);
		}
	}
}
