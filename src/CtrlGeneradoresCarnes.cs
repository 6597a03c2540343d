using UnityEngine;

/// <summary>
/// Routes notifications carrying a clock name ("reloj1" to "reloj5") to the matching spawner.
/// </summary>
public class CtrlGeneradoresCarnes : MonoBehaviour {

    //////generadores///// 

    public GameObject generador1;
    public GameObject generador2;
    public GameObject generador3;
    public GameObject generador4;
    public GameObject generador5;



    private GeneradorCarnes Generador1Script;
    private GeneradorCarnes Generador2Script;
    private GeneradorCarnes Generador3Script;
    private GeneradorCarnes Generador4Script;
    private GeneradorCarnes Generador5Script;

    ////////////////////////////////////contador de segundos//////

    private bool iniciar;
    private float seg1 = 5;

    ////////////////////////////////iniciar cuando no haiga nada mas  y verificar cual es el reloj interno que se detubo/////

    private string idReloj_externo;
    private string idRexterno;




    /////////////////////////////////////////////////////

    /////////////////////////////////////iniciar el generador unidad///////////////////////
    void Start () {


        Generador1Script = generador1.GetComponent<GeneradorCarnes>();
        Generador2Script = generador2.GetComponent<GeneradorCarnes>();
        Generador3Script = generador3.GetComponent<GeneradorCarnes>();
        Generador4Script = generador4.GetComponent<GeneradorCarnes>();
        Generador5Script = generador5.GetComponent<GeneradorCarnes>();


        NotificationCenter.DefaultCenter().AddObserver ( // ser avisado para hacer la siguiente accion
            this, //quien recibe el aviso
            "generarExterno" //nombre de la notificacion

        );
        NotificationCenter.DefaultCenter().AddObserver ( // ser avisado para hacer la siguiente accion
            this, //quien recibe el aviso
            "relojExternoReiniciar" //nombre de la notificacion

        );
    }

    /// <summary>
    /// The name must match exactly. A null or unknown name spawns nothing.
    /// </summary>
    public void generarExterno (Notification notificacion) { //Notification(notificacion) es un objeto de tipo "Notification", y le metemos un nombre en este caso "notificacion"
        string tmp = notificacion.data as string;
        idReloj_externo = tmp;

        //generación de carnes//
        if (idReloj_externo == "reloj1")
        {
            Generador1Script.Generar();
        }
        if (idReloj_externo == "reloj2")
        {
            Generador2Script.Generar();
        }
        if (idReloj_externo == "reloj3")
        {
            Generador3Script.Generar();
        }
        if (idReloj_externo == "reloj4")
        {
            Generador4Script.Generar();
        }
        if (idReloj_externo == "reloj5")
        {
            Generador5Script.Generar();
        }

    }

    public void relojExternoReiniciar(Notification notificacion)  //reinicio manual del reloj que responde
    {
        string tmp = notificacion.data as string;
        idRexterno = tmp;



        // Every reset goes through Generador1Script. That works because each GeneradorCarnes holds
        // references to all five clocks.
        Generador1Script.Restaurar(idRexterno);

    }

}
