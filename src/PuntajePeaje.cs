using UnityEngine;

public class PuntajePeaje : MonoBehaviour {

	public static int puntuacion = 0;
	
	// Creamos la variable marcador, que usaremos en el editor
	public TextMesh marcador;
	public TextMesh marcador2;
	private int Cont;

	private int nocorrectas;
	public GameObject Ganochulo;

	public GameObject generador2;
	public GameObject generador3;

	private bool stopanimachulo=true;
	private float seg=1f;
	
	public AudioClip[] clips;
	
	//Use this for initialization
	void Start () {
		vidasPeaje.vida=3;
		nocorrectas = 0;
		//al iniciar igualamos y mandamos a llamar al metodo
		ActualizarMarcador ();
		
		//Listener para agregar Puntaje y observers
		NotificationCenter.DefaultCenter ().AddObserver (this, "IncrementarPuntos");
		NotificationCenter.DefaultCenter ().AddObserver (this, "Incorrectas");
	}//Start
	
	/// <summary>
	/// Data is an int and can be negative. Five correct answers in a row give 40 more, and ten give
	/// 80 more before the streak resets.
	/// </summary>
	void IncrementarPuntos(Notification notificacion){
		int puntoss = (int)notificacion.data;
		puntuacion += puntoss;
		
		//audio
		if (puntoss < 0) {
			// Any penalty breaks the streak.
			Cont = 0;
			
			audio.clip=clips[0];
			audio.Play();
		}//asegura el audio
		if (puntoss > 0) {
			Cont ++;
			
			audio.clip=clips[1];
			audio.Play();
		}//asegura el audio
		
		if (Cont == 5) {
			// This posts back into this same handler recursively; Cont was already counted, and
			// positive bonuses keep the streak going.
			NotificationCenter.DefaultCenter().PostNotification(this,"IncrementarPuntos", 40);
			Ganochulo.SetActive(true);
			stopanimachulo=false;
			Cont = 5;
			
			audio.clip=clips[2];
			audio.Play();
		}//check si gano la animacion chulo
		
		//repite el chulo y el audio
		if (Cont == 10) {
			NotificationCenter.DefaultCenter().PostNotification(this,"IncrementarPuntos", 80);
			Ganochulo.SetActive(true);
			stopanimachulo=false;
			Cont = 0;
			
			audio.clip=clips[2];
			audio.Play();
		}//check si gano la animacion chulo
		
		ActualizarMarcador ();
		activandopeajes();


	}//IncrementarPuntos
	void Incorrectas(Notification notificacion){
		int id1 = (int)notificacion.data;
		if (id1 == 1) {
			nocorrectas++;
		}//if
		// Every five wrong answers cost one life.
		if (nocorrectas == 5) {
			vidasPeaje.vida--;
			nocorrectas=0;
		}//if
	}//Incorrectas
	void ActualizarMarcador (){
		//dibujar puntuacion en el marcador por medio del TextMesh
		marcador.text = puntuacion.ToString ();
		marcador2.text = puntuacion.ToString ();
		
	}//metodo ActualizarMarcador
	/// <summary>
	/// New toll generators open at 40 and 120 points; they are never switched back off.
	/// </summary>
	void activandopeajes(){
		if (puntuacion >= 40 ) {
			generador2.SetActive(true);
		}//if
		if (puntuacion >= 120 ) {
			generador3.SetActive(true);
		}//if
	}//activandopeajes

	void Update () {
		if (stopanimachulo == false) {
			seg-=Time.deltaTime;
			if(seg <=0)
			{
				Ganochulo.SetActive(false);
				seg = 1f;
				stopanimachulo=true;
			}
		}//if
		

		
	}//update
}//PuntajePeaje
