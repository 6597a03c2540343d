/*
 * Runs a quiz round in a Unity scene. On start it picks the exercise list that matches the loaded
 * scene's name, and verificadorRespuesta checks each answer against the current list entry. A
 * right answer adds to the score, advances both the exercise index and the 1-to-3 question
 * counter, then loads the next entry's sprites and answer texts through cargarEjercicio and
 * cargarRespuesta. A wrong answer removes one of three hearts. Game events go out through
 * NotificationCenter: 3 after every third right answer and 11 when the hearts run out.
 */
using UnityEngine;
using System.Collections.Generic;

public class ControladorEjercicios : MonoBehaviour
{
	public TextMesh EjercicioGeneral_Text;
	public TextMesh PreguntaGeneral_Text;
	public TextMesh Respuesta1_Text;
	public TextMesh Respuesta2_Text;
	public TextMesh Respuesta3_Text;
	public TextMesh Respuesta4_Text;

	public GameObject MenuGanar;
	public TextMesh visualizadorValorPuntaje;
	public TextMesh visualizapuntajemenu;
	private int valorPuntaje;
	public AudioClip[] sonidos;
	public GameObject indicadorchulito;
	public GameObject indicadorX;
	
	
	public GameObject[] matrizdeCorazones;
	private int indiceCorazones;
	
	/// <summary>
	/// Static, so every instance shares it and Start never resets it; it indexes ejercicioActual
	/// directly, with one entry per question.
	/// </summary>
	public static int indiceEjercicio;
	public int indicePregunta;
	private int contadorPreguntas;
	
	public static string tipoPensamiento;
	
	private bdEjercicios BDEjercicos;
	/// <summary>
	/// Stays this empty list if configurarBaseDatos matches no scene name, and then any indexing
	/// into it throws.
	/// </summary>
	private List<jercicioMini> ejercicioActual = new List<jercicioMini>();
	public int BotonPosX = 190;
	public int BotonPosY = 90;
	
	private bool VerficaRespuesta;
	
	private Sprite enunciadoSprite;
	private Sprite preguntaSprite;	
	
	public GameObject enunciado;
	public GameObject pregunta;
	
	
	// Use this for initialization
	void Start ()
	{
		// Three lives, matching the hearts that verificadorRespuesta hides from the top index
		// down.
		indiceCorazones = 3;
		configurarBaseDatos ();
		// Moves the question counter off its inspector value; with the default 0, the first
		// question is 1.
		indicePregunta++;

		
	}
	
	void configurarBaseDatos ()
	{
		BDEjercicos = GetComponent<bdEjercicios>();		
			if(Application.loadedLevelName == "ejerciciosQuinto")
			{			
				ejercicioActual = BDEjercicos.ejerciciosNo5; 
			}			
			
			else if(Application.loadedLevelName == "ejerciciosCuarto")
			{
				ejercicioActual = BDEjercicos.ejerciciosNo4; 
			}
		
			else if(Application.loadedLevelName == "ejerciciosTercero")
			{
				ejercicioActual = BDEjercicos.ejerciciosNo3; 
			}

            else if (Application.loadedLevelName == "ejerciciosSegundo")
			{
				ejercicioActual = BDEjercicos.ejerciciosNo2; 
				
			}

            else if (Application.loadedLevelName == "ejerciciosPrimero")
            {
                print("CONFIGURANDO BASE DE DATOS PRIMERO");
                ejercicioActual = BDEjercicos.ejerciciosNo1; 

            }
				
			
		
	}
	
	public void verificadorRespuesta( int respuestaIngresada)
	{
		
		VerficaRespuesta = ejercicioActual[indiceEjercicio].Verficar(respuestaIngresada);
		if (VerficaRespuesta)
			{
			
			// Random.Range with ints excludes the maximum, so each right answer adds 150 to 249; a
			// roll of 73 adds 173.
			valorPuntaje = valorPuntaje + 100 +  Random.Range (50, 150);
			visualizadorValorPuntaje.text = valorPuntaje.ToString();
			visualizapuntajemenu.text = valorPuntaje.ToString();
			
			
				indicadorchulito.SetActive(true);
				Invoke ("desactivarXyChulo",0.5f);
				// sonidos[1] plays on a right answer and sonidos[0] on a wrong one; the audio
				// property needs an AudioSource on this object.
				audio.clip = sonidos[1];
				audio.Play();
				
				indicePregunta++;
				indiceEjercicio++;
                
			
				// The counter runs from 1 to 3: a right answer on question 3 makes it 4, it is
				// reset to 1 and event 3 is posted.
				if( indicePregunta > 3)
				{
				
                    print("SEÑAL ACTIVAR SIGUIENTE EJERCICIO");
					indicePregunta = 1;
					NotificationCenter.DefaultCenter().PostNotification(this,"gestorEventosJuego",3);
				}
				print("AUMENTAMOS LA PREGUNTA");
			// Sprites and answer texts load only after the indices advance, so they show the next
			// question; after the last exercise's last question there is none to load.
			if(indiceEjercicio < ejercicioActual.Count)
			{
				cargarEjercicio();
				cargarRespuesta();
			}
			}
		
			else
			{
			print("intentalo de nuevo ");
			indicadorX.SetActive(true);
			Invoke ("desactivarXyChulo",0.5f);
			audio.clip = sonidos[0];
			audio.Play();
			
			// The count drops before a heart is hidden, so with 3 lives the first miss hides
			// matrizdeCorazones[2] and the third hides element 0; the array needs at least three
			// entries.
			indiceCorazones = indiceCorazones -1;
			matrizdeCorazones[indiceCorazones].SetActive(false);
			// Once the lives reach 0 they reset to 3 and event 11 is posted; the hidden hearts are
			// not shown again here.
			if(indiceCorazones < 1)
				{
				indiceCorazones = 3;
				Debug.Log("PERDISTE");
				NotificationCenter.DefaultCenter().PostNotification(this,"gestorEventosJuego",11);	
				}
			}
		
	}
	
/// <summary>
/// Invoke calls this half a second after an answer, and it clears whichever feedback mark was
/// shown.
/// </summary>
void desactivarXyChulo()
	{
		indicadorX.SetActive(false);		
		indicadorchulito.SetActive(false);
				
	}
		
	public void cargarEjercicio ()
	{
		print("ENTRANDO A CARGAR SPRITES ");
		// Paths follow Ejercicios/<grade>/ejercicio{n} and ejercicio{n}pregunta{q}, so exercise 4,
		// question 2 loads ejercicio4pregunta2; Resources.Load gives null for a missing asset,
		// which clears the sprite.
		if(Application.loadedLevelName == "ejerciciosQuinto")
		{			
			enunciadoSprite = Resources.Load("Ejercicios/Quinto/ejercicio"  + ejercicioActual[indiceEjercicio].ejercicio, typeof(Sprite)) as Sprite;
			enunciado.GetComponent<SpriteRenderer>().sprite = enunciadoSprite;
			preguntaSprite = Resources.Load("Ejercicios/Quinto/ejercicio"  + ejercicioActual[indiceEjercicio].ejercicio + "pregunta"+ indicePregunta, typeof(Sprite)) as Sprite;
			pregunta.GetComponent<SpriteRenderer>().sprite = preguntaSprite;
		}			
		
		else if(Application.loadedLevelName == "ejerciciosCuarto")
		{
			enunciadoSprite = Resources.Load("Ejercicios/Cuarto/ejercicio"  + ejercicioActual[indiceEjercicio].ejercicio, typeof(Sprite)) as Sprite;
			enunciado.GetComponent<SpriteRenderer>().sprite = enunciadoSprite;
			preguntaSprite = Resources.Load("Ejercicios/Cuarto/ejercicio"  + ejercicioActual[indiceEjercicio].ejercicio + "pregunta"+ indicePregunta, typeof(Sprite)) as Sprite;
			pregunta.GetComponent<SpriteRenderer>().sprite = preguntaSprite;
		
		}
		
		else if(Application.loadedLevelName == "ejerciciosTercero")
		{
			enunciadoSprite = Resources.Load("Ejercicios/Tercero/ejercicio"  + ejercicioActual[indiceEjercicio].ejercicio, typeof(Sprite)) as Sprite;
			enunciado.GetComponent<SpriteRenderer>().sprite = enunciadoSprite;
			preguntaSprite = Resources.Load("Ejercicios/Tercero/ejercicio"  + ejercicioActual[indiceEjercicio].ejercicio + "pregunta"+ indicePregunta, typeof(Sprite)) as Sprite;
			pregunta.GetComponent<SpriteRenderer>().sprite = preguntaSprite;
		
		}

        else if (Application.loadedLevelName == "ejerciciosSegundo")
		{
			enunciadoSprite = Resources.Load("Ejercicios/Segundo/ejercicio"  + ejercicioActual[indiceEjercicio].ejercicio, typeof(Sprite)) as Sprite;
			enunciado.GetComponent<SpriteRenderer>().sprite = enunciadoSprite;
			preguntaSprite = Resources.Load("Ejercicios/Segundo/ejercicio"  + ejercicioActual[indiceEjercicio].ejercicio + "pregunta"+ indicePregunta, typeof(Sprite)) as Sprite;
			pregunta.GetComponent<SpriteRenderer>().sprite = preguntaSprite;
		
		}
        else if (Application.loadedLevelName == "ejerciciosPrimero")
        {
            print("CARGANDO SPRITES DE PRIMERO");
            enunciadoSprite = Resources.Load("Ejercicios/Primero/ejercicio" + ejercicioActual[indiceEjercicio].ejercicio, typeof(Sprite)) as Sprite;
            enunciado.GetComponent<SpriteRenderer>().sprite = enunciadoSprite;
            preguntaSprite = Resources.Load("Ejercicios/Primero/ejercicio" + ejercicioActual[indiceEjercicio].ejercicio + "pregunta" + indicePregunta, typeof(Sprite)) as Sprite;
            pregunta.GetComponent<SpriteRenderer>().sprite = preguntaSprite;

        }
		
		// Set for any scene name, even when no branch above loaded sprites.
		EjercicioGeneral_Text.text = "Ejercicio " + ejercicioActual[indiceEjercicio].ejercicio;
		
	}

	public void cargarRespuesta()
	{
		// Reads the same entry as cargarEjercicio, so call it after the indices change to keep the
		// labels and sprites in step.
		PreguntaGeneral_Text.text = "Pregunta " + indicePregunta;
		Respuesta1_Text.text = ejercicioActual[indiceEjercicio].respuesta1;
		Respuesta2_Text.text = ejercicioActual[indiceEjercicio].respuesta2;
		Respuesta3_Text.text = ejercicioActual[indiceEjercicio].respuesta3;
		Respuesta4_Text.text = ejercicioActual[indiceEjercicio].respuesta4;
	}


}
