/*
 * Runs a level-based game round that is driven by notifications. Collision and button scripts post
 * numbered codes to recibirEvento, and the two timer bars post codes to elTiempoSeTermino; each
 * code moves the round to another stage. Stage one runs the first bar while a coconut is released.
 * A coconut that reaches the hole starts stage two, with the second bar. A coconut in the bucket
 * scores and loads the next level, and a miss or timeout costs a life. Delayed steps are chained
 * with Invoke, and the scripts share static collision flags.
 */
using UnityEngine;

public class CGRotaRota : MonoBehaviour
{
		/// <summary>
		/// Seconds value passed to the first bar's resetBarra and configurarTiempo;
		/// tiempoBarraEstatico2 plays the same role for the second bar.
		/// </summary>
		float tiempoBarraTimer = 15.0f; 
		float tiempoBarraEstatico2 = 20.0f; 
		/// <summary>
		/// Index of the next life icon to hide. It starts at 3 and counts down in quitarVida, so
		/// vidas needs at least three entries.
		/// </summary>
		private int indiceQuitaVida = 3;
		public AudioClip[] sonidosVarios;

		public GameObject barra;
		private controlTiempoBar barraScript;

		public GameObject barraTiempo2;
		private controlTiempoBar barraTiempo2Script;
		private float tiempoBarraTiempo2 = 0.0f;

		public GameObject RelojAzulValvula;
		public GameObject RelojAzulValdeRojo;

		public GameObject giradorSierra;
		private girarSierra giradorSierraScript;
		private controlColisionSierra controlColisionSierraScript;

		public GameObject huecoSierra;
		public GameObject limiteInferiorJuego;
		private colisionLimiteInferior limiteInferiorScript;

		public GameObject generarcocos;
		private generarCococs generarCocoScript;

		public GameObject[] vidas;
		private int nivelActual;
		private bool habilitarGoSiguienteNivel;
		public GameObject[] nivelesJuego;
		public GameObject[] letrerosNiveles;
		public GameObject transicionNivel;

		//variables para el puntaje y menu
		public TextMesh textoPuntaje;
		private float puntajeActual;
		public GameObject menuPuntaje;
		public GameObject pantallaNegra;
		public TextMesh textoMenuPuntaje;
		public TextMesh textoNumerodeIntentos1;
		public TextMesh textoNumerodeIntentos2;
		/// <summary>
		/// Each level and each reset restores the tries to this value; disminuirIntentos counts
		/// them down.
		/// </summary>
		private float numerodeIntentosDefinido = 10.0f;
		private float numerodeIntentosActual = 0.0f;

		public GameObject botonesGradosIzquierda;
		public GameObject botonesGradosDerecha;

		public GameObject simboloAcertar;
		public GameObject simboloFallar;
		public bool apagarSimbolos = false;
		private string eventoActualSt;
		private float tiempoReinicioVida = 0.0f;
		private float tiempoReinicioVidaEstatico = 1.0f;
	
		public bool cerrarMecanismo = false;
		public GameObject mecanismoCaidaCocos;
		private Animator animacionSistemaCaidaCocos;
		/// <summary>
		/// Set by elTiempoSeTermino and cleared by abrirMecanismos, so that the mechanism opens
		/// once and closes 3.5 seconds later.
		/// </summary>
		private bool habilitadorAnimacion;
	
		public GameObject valde;
		private collisionValde colisionValdeScript;
		public float[] posicionesXvalde = new float[7]{-2.82f,1.19f,-4.58f,1.77f,0.54f,-5.61f,-5.58f}; 
		public float[] posicionesYvalde = new float[7]{-1.9f,-3.3f,-3.3f,-3.3f,-3.3f,-3.3f,-1.16f}; 
		private float posicionValde = 0.0f;

		public GameObject valvulaCocos;
		public float[] posicionesXvalvulaCocos = new float[7]{-0.72f,-0.72f,-0.72f,-0.72f,-0.72f,-0.72f,-0.72f}; 
		public float[] posicionesYvalvulaCocos = new float[7]{3.4f,3.4f,3.4f,3.4f,3.4f,3.4f,3.4f};
		public float temporizadorCambioNivel = 1.0f; 
		private bool activarTemporizadorCambioNivel = false;
		private int indicadorReseteo;
		public GameObject GeneradorDeCocos;
	
		private generarCococs generadorCocosScripts;

		/// <summary>
		/// configuracionesInicialesEstaticas must run first, because cargarNivel and the later
		/// Invoke targets use the bar and generator scripts it caches.
		/// </summary>
		void Start ()
		{
				string nivelString = Application.loadedLevelName; 
				print (nivelString); 

				configuracionesInicialesEstaticas ();
	
				iniciarJuego ();
		}

		void iniciarJuego ()
		{
				cargarNivel ();
		}

		void Update ()
		{  
		}
	
		/// <summary>
		/// Codes are compared as strings: 1 costs a life, 2 scores and starts stage two, 3 scores
		/// and loads the next level, and 5 uses a try. Codes 4, 6 and 7 take no action.
		/// </summary>
		void recibirEvento (Notification notification)
		{
				if (notification.data.ToString () == "1") { 
						quitarVida (); 

				} else if (notification.data.ToString () == "2") { 
						aumentarPuntos ();
						goEtapa2 (); 
				} else if (notification.data.ToString () == "3") { 
						eventoActualSt = "colisionEnValde"; 
						print ("COLISION CON EL VALDE ");
						audio.clip = sonidosVarios [0];
						audio.Play ();  
						// The second bar is stopped before cargarNivel, so its timeout can't post
						// code 2 while the next level loads.
						barraTiempo2Script.enableBarra (false);

						aumentarPuntos (); 
						cargarNivel ();
				} else if (notification.data.ToString () == "4") { 
				} else if (notification.data.ToString () == "5") { 
						disminuirIntentos (); 
				} else if (notification.data.ToString () == "6") { 
				} else if (notification.data.ToString () == "7") { 
				}
		}

		void aumentarPuntos ()
		{
				// Every coconut that reaches the hole or the bucket adds 10 points.
				puntajeActual = puntajeActual + 10.0f; 
				textoPuntaje.text = puntajeActual.ToString (); 
		}

		/// <summary>
		/// Below 2 tries, the rotation buttons are hidden and the count is left alone. From 10,
		/// nine clicks bring it down to 1, and the tenth click hides the buttons.
		/// </summary>
		void disminuirIntentos ()
		{
				if (numerodeIntentosActual < 2) {
						botonesGradosIzquierda.SetActive (false);
						botonesGradosDerecha.SetActive (false);
				} else {
						numerodeIntentosActual--;
						textoNumerodeIntentos1.text = numerodeIntentosActual.ToString (); 
						textoNumerodeIntentos2.text = numerodeIntentosActual.ToString (); 
				}
		}

		/// <summary>
		/// Starting from 3, the first two misses hide vidas[2] and vidas[1] and reset the round.
		/// The third miss hides vidas[0], shows the score menu and sets timeScale to 0.
		/// </summary>
		void quitarVida ()
		{  
				simboloFallar.SetActive (true); 

				indiceQuitaVida--; 
				if (indiceQuitaVida < 1) {
						vidas [indiceQuitaVida].SetActive (false); 
						textoMenuPuntaje.text = puntajeActual.ToString (); 
						menuPuntaje.SetActive (true);
						pantallaNegra.SetActive (true);
						Time.timeScale = 0.0f; 
						mostrarMenuPuntaje (); 
				} else {
						vidas [indiceQuitaVida].
								SetActive (false);
						resetearJuego ();        
				}
		}

		/// <summary>
		/// Stops and rewinds the first bar, hides its clock, then starts the second bar from
		/// tiempoBarraEstatico2 and shows the red clock.
		/// </summary>
		void goEtapa2 ()
		{   
				barraScript.enableBarra (false); 
				barraScript.resetBarra (tiempoBarraTimer); 
				barraScript.configurarTiempo (tiempoBarraTimer);  
				RelojAzulValvula.SetActive (false);
				tiempoBarraTiempo2 = tiempoBarraEstatico2; 
				barraTiempo2Script.configurarTiempo (tiempoBarraTiempo2);   
				barraTiempo2Script.enableBarra (true);  
				RelojAzulValdeRojo.SetActive (true);   
		}

		/// <summary>
		/// Data 1 comes from the first bar and opens the coconut mechanism. Data 2 comes from the
		/// second bar and means the coconut never reached the bucket.
		/// </summary>
		void elTiempoSeTermino (Notification notification)
		{
				if (notification.data.ToString () == "1") { //reloj de primera etapa 
						habilitadorAnimacion = true;  
						abrirMecanismos ();
				}
				if (notification.data.ToString () == "2") { //reloj de segunda etapa
						// colisionHuegoSierra listens for this and destroys the coconut it last
						// caught, so it is removed before the life is taken.
						NotificationCenter.DefaultCenter ().PostNotification 
						(this, "eliminarCocoColision");
						RelojAzulValdeRojo.SetActive (false); 
						quitarVida (); //si esta en 2 es porque el niño no puso el coco 
				}
		}

		/// <summary>
		/// Calls itself once through Invoke. The first call finds the flag set, clears it and sets
		/// "abrir" true; 3.5 seconds later the second call sets "abrir" false.
		/// </summary>
		void abrirMecanismos ()
		{
	
				if (habilitadorAnimacion) {
						habilitadorAnimacion = false; 
						animacionSistemaCaidaCocos.SetBool ("abrir", true);   
						Invoke ("abrirMecanismos", 3.5f);  
				} else {
						animacionSistemaCaidaCocos.SetBool ("abrir", false);   
				}     
		}

		/// <summary>
		/// Caches the components, hides both clocks, configures both bars and registers this object
		/// for both notification names.
		/// </summary>
		void configuracionesInicialesEstaticas ()
		{ 
	
				generadorCocosScripts = GeneradorDeCocos.GetComponent<generarCococs> (); 
		

				RelojAzulValvula.SetActive (false);
				RelojAzulValdeRojo.SetActive (false);

				barraScript = barra.GetComponent<controlTiempoBar> ();
				barraScript.configurarTiempo (tiempoBarraTimer); 
				NotificationCenter.DefaultCenter ().AddObserver (this, "elTiempoSeTermino"); 

				tiempoBarraTiempo2 = tiempoBarraEstatico2; 
				barraTiempo2Script = barraTiempo2.GetComponent<controlTiempoBar> ();
				barraTiempo2Script.configurarTiempo (tiempoBarraTiempo2);  
		
				animacionSistemaCaidaCocos = mecanismoCaidaCocos.GetComponent<Animator> (); 

				controlColisionSierraScript = giradorSierra.GetComponent<controlColisionSierra> ();

				limiteInferiorScript = limiteInferiorJuego.GetComponent<colisionLimiteInferior> (); 
				// These flags are static, so they are shared by every instance and can keep values
				// from an earlier scene; setting them here re-arms the saw and bamboo triggers.
				controlColisionSierra.habilitadorCollisionSierra = true;
				colisionBambus.HabilitadorColisionBambu = true;


		  
				NotificationCenter.DefaultCenter ().AddObserver (this, "recibirEvento");
		}

		/// <summary>
		/// Restarts the current level after a lost life without changing nivelActual. It uses
		/// giradorSierraScript, which is only cached in cargarNivel.
		/// </summary>
		void resetearJuego ()
		{
				indicadorReseteo++;
				giradorSierraScript.giroAleatorio ();
				barraScript.enableBarra (false); 
				barraScript.resetBarra (tiempoBarraTimer); 
				RelojAzulValvula.SetActive (false);
				barraScript.configurarTiempo (tiempoBarraTimer);  
				barraTiempo2Script.enableBarra (false); 
				barraTiempo2Script.resetBarra (tiempoBarraEstatico2);
				RelojAzulValdeRojo.SetActive (false);
				barraTiempo2Script.configurarTiempo (tiempoBarraTiempo2);
				colisionHuegoSierra.habilitadorCollision = true;

		
				//intentos 
				numerodeIntentosActual = numerodeIntentosDefinido;
				textoNumerodeIntentos1.text = numerodeIntentosActual.ToString ();
				textoNumerodeIntentos2.text = numerodeIntentosActual.ToString ();

				botonesGradosIzquierda.SetActive (true);
				botonesGradosDerecha.SetActive (true);
				// The one-second delay lets the reset settle before activarGeneradorCocos drops a
				// new coconut and starts the first bar.
				Invoke ("activarGeneradorCocos", 1.0f);
		} 

		void cargarNivel ()
		{
	
				// Cached on every load, and resetearJuego depends on this cache.
				giradorSierraScript = giradorSierra.GetComponent<girarSierra> ();
		 
				giradorSierraScript.giroAleatorio ();


				numerodeIntentosActual = numerodeIntentosDefinido;
				textoNumerodeIntentos1.text = numerodeIntentosActual.ToString ();
				textoNumerodeIntentos2.text = numerodeIntentosActual.ToString ();
				botonesGradosIzquierda.SetActive (true);
				botonesGradosDerecha.SetActive (true);
				// Hides the level just finished; nothing is hidden on the first load, when
				// nivelActual is still 0.
				if (nivelActual > 0) {
						nivelesJuego [nivelActual - 1].SetActive (false);
				}
				// After eight levels nivelActual becomes 9 and the final branch runs. It shows
				// letrerosNiveles[8], so that array needs nine entries and nivelesJuego needs
				// eight.
				nivelActual++;
				//final del juego
				if (nivelActual > 8) {
						barraScript.enableBarra (false); 
						barraTiempo2Script.enableBarra (false);
						letrerosNiveles [nivelActual - 1].SetActive (true);
						Invoke ("mostrarMenuPuntaje", 2.5f);
				} else {
						nivelesJuego [nivelActual - 1].SetActive (true);
						letrerosNiveles [nivelActual - 1].SetActive (true);
						transicionNivel.SetActive (true);
						colisionHuegoSierra.habilitadorCollision = true;
						Invoke ("mostrarNivel", 1.5f);
				}
		}

		void mostrarMenuPuntaje ()
		{
				textoMenuPuntaje.text = puntajeActual.ToString (); 
				menuPuntaje.SetActive (true); 
		}

		/// <summary>
		/// Runs 1.5 seconds after cargarNivel. It removes the level sign, drops a coconut and
		/// restarts the first bar: disable, rewind, configure, enable.
		/// </summary>
		void mostrarNivel ()
		{
				letrerosNiveles [nivelActual - 1].SetActive (false); 
				transicionNivel.SetActive (false); 
				generadorCocosScripts.generarCoco (); 
		
				barraScript.enableBarra (false); 

				barraScript.resetBarra (tiempoBarraTimer); 
				RelojAzulValvula.SetActive (false);
				barraScript.configurarTiempo (tiempoBarraTimer);  

				barraScript.enableBarra (true); 
		
				barraTiempo2Script.enableBarra (false); 
				barraTiempo2Script.resetBarra (tiempoBarraEstatico2);
				RelojAzulValdeRojo.SetActive (false);
		
				RelojAzulValvula.SetActive (true); 
		} 

		/// <summary>
		/// Invoke target from resetearJuego. It starts stage one again and re-arms the static saw
		/// flag.
		/// </summary>
		void activarGeneradorCocos ()
		{
	
				generadorCocosScripts.generarCoco (); 
				barraScript.enableBarra (true); 
				RelojAzulValvula.SetActive (true);   

				controlColisionSierra.habilitadorCollisionSierra = true;
		}
}
