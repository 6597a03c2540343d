using UnityEngine;

/// <summary>
/// Tracks the shared score and switches level objects when the score hits exact multiples of 80.
/// </summary>
public class PuntajeTetris : MonoBehaviour 
{
	public GameObject[] niveles;
	public GameObject Menupuntaje;
	public TextMesh marcador;
	public TextMesh marcador2;
//link de las matrices
	public GameObject generadordomino;
	public GameObject generadorlevel2;
	public GameObject level2entre;
	public GameObject generadorlevel3;
	public GameObject generadorlevel4;
	public GameObject generadorlevel5;
	public GameObject generadorlevel6;
	public GameObject destructor;
	public GameObject ganaste;
	public GameObject generadoranim;

	//genera llos objetos
	public GameObject level3entre;
	public GameObject level4entre;
	public GameObject level5entre;
	public GameObject level6entre;
	public GameObject level7entre;


	//desactiva volumen
	public GameObject volmute;


	public static int puntuacion = 0;
	// Use this for initialization
	void Start () 
	{
		// The static score survives scene loads, so it is reset here.
		puntuacion = 0;
		ActualizarMarcador(); //Actualizamos visualmente el marcador
		NotificationCenter.DefaultCenter().AddObserver(this,"IncrementarPuntos");
	}

	private void IncrementarPuntos(Notification notificacion){
		// The notification data must be a boxed int or the cast throws.
		int puntos = (int)notificacion.data; //Unboxing y guardo los puntos que me enviaron
		puntuacion = puntuacion + puntos; //Incremento el puntaje
		ActualizarMarcador(); //Para ver en explorador el cambio en el puntaje

		// Equality checks mean a score that jumps past a threshold, e.g. from 70 to 90, skips that
		// level change.
		if(puntuacion == 80)
		{
			generadordomino.SetActive (false);
			niveles [0].SetActive (false);
			level2entre.SetActive(true);
			DestruirDomino.OnOff = true;    // destruye todo


		}

		if(puntuacion == 160)
		{
			DestruirDomino.OnOff = true;
			generadordomino.SetActive (false);
			niveles [1].SetActive (false);
			level3entre.SetActive(true);

			Destroy (generadordomino);
			generadorlevel3.SetActive (true);
		}
		
		if(puntuacion == 240)
		{
			DestruirDomino.OnOff = true;
			Destroy(generadorlevel3);
			niveles [2].SetActive (false);
			level4entre.SetActive(true);
			generadorlevel4.SetActive (true);
			
		}
		
		if(puntuacion == 320)
		{
			DestruirDomino.OnOff = true;
			Destroy(generadorlevel4);
			niveles [3].SetActive (false);
			level5entre.SetActive(true);
			
		}
		if(puntuacion == 400)
		{
			// Destroying an unset or already destroyed object is harmless in Unity, so this step
			// does not fail.
			DestruirDomino.OnOff = true;
			Destroy(generadorlevel5);
			niveles [4].SetActive (false);
			level6entre.SetActive(true);
			
		}
		
		if(puntuacion == 480)
		{
			DestruirDomino.OnOff = true;
			Destroy (generadorlevel6);
			niveles [5].SetActive (false);
			level7entre.SetActive(true);
			
		}


		if(puntuacion == 560)
		{
			DestruirDomino.OnOff = true;
			niveles [6].SetActive (false);
			destructor.SetActive(true);
			ganaste.SetActive(true);
			// The final menu appears 8 seconds later, letting the win message and sound play
			// first.
			Invoke("menupuntajefinal", 8); //esto nos dilata la aparicion del menu puntaje final
			volmute.audio.enabled = false; //mutea el volumen de la musica
			NotificationCenter.DefaultCenter().PostNotification(this,"sonidoganar",1);
		}
	}

	void ActualizarMarcador(){
		marcador.text = "" + puntuacion; //convertir el int a String y pegarlo al objeto de texto en pantalla
		marcador2.text = "" + puntuacion; //convertir el int a String y pegarlo al objeto de texto en pantalla

		// A negative score ends the game: menu shown, spawner off, music off.
		if(puntuacion < 0){
			Menupuntaje.SetActive(true);
			generadordomino.SetActive(false);
			volmute.audio.enabled = false; //desactiva entero el audio


		}
	}

	void menupuntajefinal(){
		Menupuntaje.SetActive(true);
		Destroy (generadoranim);
		// Timescale 0 freezes the game; BotonReiniciarTMarket sets it back to 1 before reloading.
		Time.timeScale = 0;  // time pausa completo
	}

}
