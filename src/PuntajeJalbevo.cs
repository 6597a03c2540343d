/*
 * Keeps a static score driven by IncrementarPuntos notifications: each notification's data is
 * added to the score, which is shown on two text meshes.
 */
using UnityEngine;

public class PuntajeJalbevo : MonoBehaviour {

	public static int puntuacion=0;
	public TextMesh marcador;//muestra las puntuaciones
	public TextMesh marcador2;//muestra las puntuaciones

	private int ContIncorrectas;

	// Use this for initialization
	void Start () {
		ActualizarMarcador();	
		NotificationCenter.DefaultCenter().AddObserver(this, "IncrementarPuntos");
	}

	void IncrementarPuntos (Notification notificacion){
		int cant= (int)notificacion.data;

		// A negative amount leaves a zero score unchanged but still counts as a wrong answer;
		// every third wrong answer takes one life and restarts the count.
		if(cant<0 && puntuacion==0){
				puntuacion=puntuacion;
		}else{
				puntuacion+=cant;
		}

		if(cant<0){
			ContIncorrectas=ContIncorrectas+1;

			if(ContIncorrectas==3){
				ContIncorrectas=0;
				vidasJalbevo.vida=vidasJalbevo.vida-1;
			}
		}

		ActualizarMarcador();

	}

	void ActualizarMarcador(){
		marcador.text = puntuacion.ToString();
		marcador2.text = puntuacion.ToString();
	}

	// Update is called once per frame
	void Update () {
	
	
	}
}
