using UnityEngine;

/// <summary>
/// Keeps the score and the hit count. Unlocks grills and raises the game speed.
/// </summary>
public class PuntajeCarnes : MonoBehaviour {

    //mostraremos y guardaremos la puntuación total

    private int puntuacion;

    //marcador agarra el objeto de "texto" de textMesh
    public TextMesh marcador;
    public TextMesh marcador2;

    //contardor de aciertos y asociar lo necesario cuando haiga e objetivo conseguido//
    private int aciertos;
    
    //obj generador para instnciar en caso de lograr el objetivo
    public GameObject generador2;
    public GameObject generador3;
    public GameObject generador4;
    public GameObject generador5;

    //obj del reojj que tendra en una de sus funciones instnciar en caso de que tenga se desboloquea//

    public GameObject reloj2;
    public GameObject reloj3;
    public GameObject reloj4;
    public GameObject reloj5;

    ////////obj fracion script
    public GameObject fraccion2;
    public GameObject fraccion3;
    public GameObject fraccion4;
    public GameObject fraccion5;


     
	void Start ()
    {
        //iniciamos el contador de objetivos en cero
        aciertos = 0;


        //metemos el texto que nos has pasado hemos dicho que la puntuacion seria de cero.
        ActualizarMarcador();

        NotificationCenter.DefaultCenter().AddObserver ( // ser avisado para hacer la siguiente accion
        this, //quien recibe el aviso
        "IncrementarPuntos" //nombre de la notificacion

        );
    }

    void IncrementarPuntos (Notification notificacion)  //esor nos referimos a la funcion
    {
        //agarramos el valor de puntos que nos mando el notification center de "IncrementattPuntos" cuando en el scpiygbt de carnes se le resto los 5 puntos por clicken la carne sin que lo respondiera el timepo que lo exigia
        //o en caso tal ganarse 10 puntos por responder en el tiempo que exigia y por escribir la frccion asociada al reloj
        int tmp = (int)notificacion.data;

        ///aki agregaremos el funcionamienti que se decidio para desloquear cada reloj///

        //en caso de que los puntos sean mayor a 1 aumenta los aciertos "Logrados"
        if (tmp > 1) {
            aciertos++;
        }

        // Unlocking happens only on the exact counts 4, 8, 12 and 16, so each unlock fires once as
        // the count passes it.
        switch (aciertos)
        {
            case 4:
                generador2.SetActive(true); //desbloqueando el generador 2
                reloj2.SetActive(true); //desbloqueando el reloj 2
                fraccion2.SetActive(true);
                break;
            case 8:
                generador3.SetActive(true); //desbloqueando el generador 3
                reloj3.SetActive(true); //desbloqueando el reloj 3
                fraccion3.SetActive(true);
                break;
            case 12:
                generador4.SetActive(true); //desbloqueando el generador 4
                reloj4.SetActive(true); //desbloqueando el reloj 4
                fraccion4.SetActive(true);
                break;
            case 16:
                generador5.SetActive(true); //desbloqueando el generador 5
                reloj5.SetActive(true); //desbloqueando el reloj 5
                fraccion5.SetActive(true);
                break;

        }



        //sumaremos lo que tenemos en puntos mas el valor de lo pasado en el notification center

        puntuacion+= tmp;
        ActualizarMarcador();

    }


    void ActualizarMarcador()
    {
        //usamos el componente del texto MESH y le metemos  la puntuacion que sea numero enteros los q respondio el tiempo y escribio la fraccion asociada//

        marcador.text = puntuacion.ToString();
        marcador2.text = puntuacion.ToString();
    }

    /// <summary>
    /// The thresholds are checked in rising order, so the last one met wins. For example, 230
    /// points gives vel 1.6. The speed never drops back below 1.4 from here, but
    /// Controladorcarne.Start resets it to 1.
    /// </summary>
    void Update()
    {
        //notar que si la cifra de puntuaciones acumuladas llega a 180 o mas incrementa la velocidad del tiempo//
        if (puntuacion >= 180)
        {
            Tiemporeloj.vel = 1.4f;
        }

        if (puntuacion >= 220)
        {
            Tiemporeloj.vel = 1.6f;
        }

        if (puntuacion >= 240)
        {
            Tiemporeloj.vel = 1.8f;
        }

        if (puntuacion >= 260)
        {
            Tiemporeloj.vel = 2f;
        }
    }
}
