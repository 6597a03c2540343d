/*
 * Runs the sorting game through integer codes on "GestorDeEventos". Code 1 adds 30 points. Code 2
 * ends the game: it stops the generator, resets state and shows the score menu. Code 3 counts a
 * filled container and may advance the level. Code 4 counts a wrong product. The generator is
 * driven through "Controladorexternogenerador" with 0 for off, 1 for on and 2 for the next level.
 */
using UnityEngine;

public class CGsuperTutifri : MonoBehaviour {
	
	public TextMesh visualizadorPuntaje;
	private int puntaje;
	private int valdesLlenados;
	/// <summary>
	/// Containers to fill before leaving each level, indexed by nivelActual.
	/// </summary>
	private int[] numeroValdesXnivel;
	
	public GameObject[] matrizNiveles;
	/// <summary>
	/// Static, so generadorProductos reads it to shorten its spawn interval.
	/// </summary>
	public static int nivelActual;

	public GameObject chulitoIndicador;
	public GameObject XsIndicador;
	private bool activarTemporizadorChulito;
	/// <summary>
	/// Seconds that the level-complete indicator stays visible.
	/// </summary>
	private float temporizadorChulito = 3.7f;

	public GameObject _temporizadorNumerico;
	private temporizadorNumerico temporizadorNumericoScript;

	public GameObject[] letreroNiveles;
	private float temporizadorLetrero;

	//Administrar corazones
	public GameObject[] menuCorazones;
	private int numeroDeErrores;
	private int punteroCorazones;
	//Administrar Menu Puntaje
	public GameObject menuPuntaje; 
	public TextMesh textoPuntaje;



	private int valorPuntaje; 

	// Use this for initialization
	void Start () {
		temporizadorNumericoScript = _temporizadorNumerico.GetComponent<temporizadorNumerico>(); //conexion con  el script temporizadorNumerico
		activarGenerador ();
		NotificationCenter.DefaultCenter().AddObserver(this, "GestorDeEventos"); 
		numeroValdesXnivel = new int[]{2,2,3,4,5,6};
	}

	// Update is called once per frame
	void Update () {
		if (activarTemporizadorChulito == true) {
			temporizadorChulito -= Time.deltaTime; 
			if (temporizadorChulito<0) {
				temporizadorChulito = 3.7f; 
				activarTemporizadorChulito = false;
				chulitoIndicador.SetActive(false);
				// By now cargarNivel has already raised nivelActual, so this hides the sign for
				// the new level and the matrix of the one just finished. The timer is started only
				// in cargarNivel, so nivelActual is at least 1 here.
				letreroNiveles[nivelActual].SetActive(false);
				matrizNiveles[nivelActual-1].SetActive(false);
			}		
			
		}
	}

	public void GestorDeEventos (Notification notification) {
		// The notification data must be a boxed int.
		int evento = (int)notification.data;
		if (evento == 1) {
			aumentarPuntos (30); 
		}
		else if (evento == 2) {
			print ("Tiempo se termino"); 
			DesactivarGenerador();
			reiniciarVariablesJuego();
			mostrarMenuPuntaje();

		}
		else if (evento == 3) {
			verificarNivel ();
		}
		else if (evento == 4) {
			

			numeroDeErrores+=1;
			// Errors one and two only show the X indicator. The third error hides a heart and
			// restarts the count, so nine wrong products end the game.
			if (numeroDeErrores>2) {
				numeroDeErrores = 0; 
				menuCorazones[punteroCorazones].SetActive(false); 
				punteroCorazones+=1; 
				if (punteroCorazones >2) {
					punteroCorazones = 0; 
					DesactivarGenerador();
					reiniciarVariablesJuego();
					mostrarMenuPuntaje();

				}
				else {
					XsIndicador.SetActive(true); 
				}
				
			}
			else {
				XsIndicador.SetActive(true); 
			}

		
		}
	}
	
	void activarGenerador(){
		NotificationCenter.DefaultCenter().PostNotification(this, "Controladorexternogenerador", 1); 
	}
	void DesactivarGenerador(){
		NotificationCenter.DefaultCenter().PostNotification(this, "Controladorexternogenerador", 0); 
	}

	void activarTemporizadorGeneral(){

		
	}

	void verificacionCupcakesCorrecto(){

	}

	void siguienteNivel(int nivel){

	}

	void reiniciarNivel(){
		reiniciarVariablesJuego();

	}

	void habilitarGenerarPedido(){

	}

	void pierdeVida(){

	}
	
	void aumentarPuntos(int nuevosPuntos){
		puntaje=puntaje+nuevosPuntos;
		visualizadorPuntaje.text = puntaje.ToString();
		
	}

	void disminuirPuntos()
	{

		
	}

	void iniciarJuego(){
	
		
	}

	void reiniciarVariablesJuego(){
		nivelActual=0;
		punteroCorazones = 0;
		numeroDeErrores=0;
		// All three hearts come back. menuCorazones needs at least three entries.
		menuCorazones[0].SetActive(true);
		menuCorazones[1].SetActive(true); 
		menuCorazones[2].SetActive(true); 
		valdesLlenados = 0;
		activarTemporizadorChulito = false;
		DesactivarGenerador();

	}

	void verificarNivel(){

		valdesLlenados += 1; 
		print("NUMERO DE VALDES LLENOS  "+valdesLlenados);
		print("NUMERO DE VALDES QUE DEBE LLENAR  "+numeroValdesXnivel[nivelActual]);
		// Level 0 needs 2 containers, so the second code 3 moves to level 1 and loads it.
		if (numeroValdesXnivel[nivelActual] == valdesLlenados) {
			nivelActual+=1;
			print("EN LIMBO ");
			// Levels 1 to 4 are loaded. Reaching 5 shows letreroNiveles[5], so that array needs
			// six entries.
			if (nivelActual < 5) {
				print("EL NIVEL ACTUAL ES "+nivelActual);
				cargarNivel();


			}
			else {
				print("terminamos el JUEGO ");
				letreroNiveles[nivelActual].SetActive(true);

			}
			
		}
	}

	void mostrarMenuPuntaje(){

		print ("ACTIVANDO MENU PUNTAJE"); 
		menuPuntaje.SetActive(true); 
		textoPuntaje.text = puntaje.ToString(); 

	}

	void cargarNivel(){
		print("COMPLETADO EL NIVEL");
		valdesLlenados = 0; 
		letreroNiveles[nivelActual].SetActive(true);
		activarTemporizadorChulito = true;
		// Code 2 makes the generator destroy the live products, move to its next prefab set and
		// keep running.
		NotificationCenter.DefaultCenter().PostNotification(this,"Controladorexternogenerador",2);  //apaga el generador
		matrizNiveles[nivelActual].SetActive(true);
		temporizadorNumericoScript.iniciarTemporizadorNumerico();

	}




}
