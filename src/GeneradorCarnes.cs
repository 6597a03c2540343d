using UnityEngine;

/// <summary>
/// Spawns pieces for the one grill named by idReloj. It resets that grill's clock and shows the
/// piece's target quarter on the sign.
/// </summary>
public class GeneradorCarnes : MonoBehaviour {

    //verificacion del reloj asignado//
    public string idReloj;
    private string idRexterno;
    //objeto carne//
    public GameObject Obj;
    //guardando la carne//
    private GameObject carneTemporal;

    //llamar el script de la carne//
    private Controladorcarne carneScript;

    //enlazar el reloj que contara la capacidad de respuesta//

    public GameObject TextoTemporizador;
    private Tiemporeloj TemporizadorJuego;
    /////////////////objetos de fraccion

    public GameObject fraccion1;
    public GameObject fraccion2;
    public GameObject fraccion3;
    public GameObject fraccion4;
    public GameObject fraccion5;

    private fraccionCarnes fraccion1Script;
    private fraccionCarnes fraccion2Script;
    private fraccionCarnes fraccion3Script;
    private fraccionCarnes fraccion4Script;
    private fraccionCarnes fraccion5Script;

    /////////////////////////////////////



    //metodos para reiniciar el reloj temporizador
    public GameObject reloj1;
    public GameObject reloj2;
    public GameObject reloj3;
    public GameObject reloj4;
    public GameObject reloj5;

    private Tiemporeloj reloj1Script;
    private Tiemporeloj reloj2Script;
    private Tiemporeloj reloj3Script;
    private Tiemporeloj reloj4Script;
    private Tiemporeloj reloj5Script;

    /////////
    
    private int cont1 = 0;
    private int cont2;

    private int randon1 = 1;
    private int randon2 = 2;
    private int randon3 = 3;
    private int randon4 = 4;
    /// <summary>
    /// Per-instance flag, so each of grills 3, 4 and 5 gets one fixed first stage.
    /// </summary>
    private bool randongeneral = true;

    // Use this for initialization
    void Start () {

        //primer reinicio reloj//
        TemporizadorJuego =  TextoTemporizador.GetComponent<Tiemporeloj>();

        //////////////////reinicio del reloj interno pero los carnes///////////////
        reloj1Script = reloj1.GetComponent<Tiemporeloj>();
        reloj2Script = reloj2.GetComponent<Tiemporeloj>();
        reloj3Script = reloj3.GetComponent<Tiemporeloj>();
        reloj4Script = reloj4.GetComponent<Tiemporeloj>();
        reloj5Script = reloj5.GetComponent<Tiemporeloj>();

        //////fraccion
        //llamar el script de fraccion//
        fraccion1Script = fraccion1.GetComponent<fraccionCarnes >();
        fraccion2Script = fraccion2.GetComponent<fraccionCarnes>();
        fraccion3Script = fraccion3.GetComponent<fraccionCarnes>();
        fraccion4Script = fraccion4.GetComponent<fraccionCarnes>();
        fraccion5Script = fraccion5.GetComponent<fraccionCarnes>();

        /////////

        Generar();
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Restaurar (string tpreloj) {
        if (tpreloj == "reloj1") {
            reloj1Script.Restaurar();
        }

        if (tpreloj == "reloj2")
        {
            reloj2Script.Restaurar();
        }

        if (tpreloj == "reloj3")
        {
            reloj3Script.Restaurar();
        }

        if (tpreloj == "reloj4")
        {
            reloj4Script.Restaurar();
        }


        if (tpreloj == "reloj5")
        {
            reloj5Script.Restaurar();
        }

    }

    public void Generar (){

        if (idReloj == "reloj1") {
            //restaurar reloj//

            reloj1Script.Restaurar();


            //creando la carne y guardando en clon (siempre)
            GameObject carneclon = (GameObject)Instantiate(Obj, transform.position, Quaternion.identity);
            carneScript = (Controladorcarne)carneclon.GetComponent(typeof(Controladorcarne));

            //fraccioneeeeeeeeeeeeeees
            if (cont1 == 0 || cont1 == 1) {
                carneScript.cargarFraccion(randon1);
                cont1++;
            }  else {
                // The int overload of Random.Range excludes the max value, so grills 1 to 3 roll
                // stages 1 to 3 only.
                carneScript.cargarFraccion(Random.Range(1,4));
            }


            carneScript.configuracionReloj(idReloj);//mandar el nombre del reojj los asociado a la carne


            fraccion1Script.cargarcuartos(carneScript.Fraccionletrero);
        }

        //////reloj2
        if(idReloj == "reloj2") {
            //restaurar reloj//

            reloj2Script.Restaurar();

   
            //creando la carne y guardando en clon (siempre)
            GameObject carneclon = (GameObject)Instantiate(Obj, transform.position, Quaternion.identity);
            carneScript = (Controladorcarne)carneclon.GetComponent(typeof(Controladorcarne));

            //fraccioneeeeeeeeeeeeeees
            if (cont2 == 0 || cont2 == 1) {
                carneScript.cargarFraccion(randon2);
                cont2++;
            }
            else  {
            carneScript.cargarFraccion(Random.Range(1, 4));
            }

            carneScript.configuracionReloj(idReloj);//mandar el nombre del reojj los asociado a la carne

            fraccion2Script.cargarcuartos(carneScript.Fraccionletrero);

            }

        //////reloj3
        if (idReloj == "reloj3")
        {
            //restaurar reloj//
            reloj3Script.Restaurar();

            //creando la carne y guardando en clon (siempre)
            GameObject carneclon = (GameObject)Instantiate(Obj, transform.position, Quaternion.identity);
            carneScript = (Controladorcarne)carneclon.GetComponent(typeof(Controladorcarne));

            //fraccioneeeeeeeeeeeeeees
            if (randongeneral == true){
                carneScript.cargarFraccion(randon3);
                randongeneral = false;
            }else{
                carneScript.cargarFraccion(Random.Range(1, 4));
            }

            carneScript.configuracionReloj(idReloj);//mandar el nombre del reojj los asociado a la carne

            fraccion3Script.cargarcuartos(carneScript.Fraccionletrero);

        }

        //////reloj 4
        if (idReloj == "reloj4")
        {
            //restaurar reloj//
            reloj4Script.Restaurar();


            //creando la carne y guardando en clon (siempre)
            GameObject carneclon = (GameObject)Instantiate(Obj, transform.position, Quaternion.identity);
            carneScript = (Controladorcarne)carneclon.GetComponent(typeof(Controladorcarne));

            //fraccioneeeeeeeeeeeeeees
            if (randongeneral == true)
            {
                carneScript.cargarFraccion(randon3);
                randongeneral = false;
            }
            else
            {
                // This yields 1 to 4. Grill 5 below yields 2 to 4.
                carneScript.cargarFraccion(Random.Range(1, 5));
            }


            carneScript.configuracionReloj(idReloj);//mandar el nombre del reojj los asociado a la carne

            fraccion4Script.cargarcuartos(carneScript.Fraccionletrero);
        }

        ////////reloj5
        if (idReloj == "reloj5")
        {
            //restaurar reloj//
            reloj5Script.Restaurar();

            //creando la carne y guardando en clon (siempre)
            GameObject carneclon = (GameObject)Instantiate(Obj, transform.position, Quaternion.identity);
            carneScript = (Controladorcarne)carneclon.GetComponent(typeof(Controladorcarne));


            //fraccioneeeeeeeeeeeeeees
            if (randongeneral == true)
            {
                carneScript.cargarFraccion(randon4);
                randongeneral = false;
            }
            else
            {
                carneScript.cargarFraccion(Random.Range(2, 5));
            }

            carneScript.configuracionReloj(idReloj);//mandar el nombre del reojj los asociado a la carne

            fraccion5Script.cargarcuartos(carneScript.Fraccionletrero);
        }
    }
}
