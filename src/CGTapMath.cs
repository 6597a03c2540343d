/*
 * Reacts to notifications registered under the name eventosDelJuego, keyed by their data string.
 * "1" plays sound 1 and hides a heart; a wrong answer with no hearts left pauses time and shows
 * the score menu. "2" adds points, plays sound 0 and starts the jump animation. "3" shows the
 * menu, reveals aserrin, switches to the escape animation, zeroes bloquePregunta.velocidad, and
 * freezes time two seconds later.
 */
using UnityEngine;

public class CGTapMath : MonoBehaviour {

    public GameObject gusanito;
    Animator animacionGusano;

    public GameObject aserrin;
    Animator animacionAserrin;

    public GameObject[] corazones;
    int punteroCorazones;

    public TextMesh puntaje;
    float valorPuntaje;

    public string tipoDeJuego;
    public static string juegoActivo;

    public GameObject MenuPuntaje;
    public TextMesh MenuValorPuntaje;

    public GameObject PantallaNegra;

    public AudioClip[] sonidos;
    void Awake()
    {
        // Copies the inspector's tipoDeJuego into a static so other scripts can read the active
        // game type.
        juegoActivo = tipoDeJuego;
        NotificationCenter.DefaultCenter().AddObserver(this, "eventosDelJuego");
    }
	// Use this for initialization
	void Start () {

        animacionGusano = gusanito.GetComponent<Animator>();
        // Index of the last visible heart. Starting at 2 means corazones needs at least three
        // entries.
        punteroCorazones = 2;
        valorPuntaje = 0;
	}
	
	// Update is called once per frame
	void Update () {
	}

    void eventosDelJuego(Notification notificacion)
    {
        print("EVENTOS JUEGO");
       string evento = notificacion.data.ToString();
       print("TIPO DE EVENTO " + evento);

       if (evento == "1")
       {
           audio.clip = sonidos[1];
           audio.Play();
           corazones[punteroCorazones].SetActive(false);
           punteroCorazones = punteroCorazones - 1;
           Debug.Log("RESPUESTA ERRONEA punteroCorazones " + punteroCorazones);
           // The fourth wrong answer takes the index below 0, so it pauses the game and resets the
           // index for the next round.
           if (punteroCorazones < 0)
           {
               punteroCorazones = 2;
               Time.timeScale = 0;
               mostrarMenuPuntaje();
           }
       }
       else if (evento == "2")
       {

           print("RESPONDIO BIEN Y DEBEMOS INCREMENTAR PUNTAJE");
           // The integer Random.Range gives 10–99, so each correct answer adds 110–199 points.
           valorPuntaje = valorPuntaje + 100 + Random.Range(10, 100);
           puntaje.text = valorPuntaje.ToString();
           animacionGusano.SetBool("saltarGusano", true);

           audio.clip = sonidos[0];
           audio.Play();
       }
       else if (evento == "3")
       {
           mostrarMenuPuntaje();

           aserrin.SetActive(true);

           animacionGusano.SetBool("saltarGusano", false);
           animacionGusano.SetBool("escaparGusano", true);

           // Invoke runs on scaled time, so timeScale is set to 0 only in the callback, after the
           // two-second escape animation has played.
           Invoke("desactivarAnimaciones",2);
           bloquePregunta.velocidad = 0;
       }
    }
    void desactivarAnimaciones()
    {
        animacionGusano.SetBool("saltarGusano", false);
        animacionGusano.SetBool("escaparGusano", false);
        animacionGusano.SetBool("QuietoalFinal", true);
        Time.timeScale = 0;
    }

    void mostrarMenuPuntaje()
    {
        MenuValorPuntaje.text = valorPuntaje.ToString();
        MenuPuntaje.SetActive(true);
    }
}
