/*
 * Handles question navigation and menu visibility for an exercise window in response to
 * gestorEventosJuego notifications, whose data is compared as text against codes 0 to 11. Codes 1
 * and 2 step the current question up or down and reload the exercise through
 * ControladorEjercicios. Other codes show or hide the choose, next and score menus, or load the
 * next exercise. The question number is kept within 1 to 10 and sets the static exercise index.
 */
using UnityEngine;

public class CGejercicios : MonoBehaviour {
	
	public GameObject MenuElegirEjercicio;
	public GameObject MenuSiguienteEjercicio;
	public GameObject VentanaEjercicio;
	public GameObject MenuPuntaje;
	public GameObject pantallanegra;
	
	public TextMesh letreroPreguntaNumero;
	ControladorEjercicios generadorEjercicioScript;
	
	public TextMesh letreroPreguntaActual;
	
	private int numPreguntaActual = 1;
	// Use this for initialization
	void Start () {
			generadorEjercicioScript = VentanaEjercicio.GetComponent<ControladorEjercicios>();
			NotificationCenter.DefaultCenter().AddObserver(this,"gestorEventosJuego");
			// Loads the first question at startup, because numPreguntaActual starts at 1; this
			// needs generadorEjercicioScript, which is set above.
			cambiarNumeroPreguntaActual();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	void gestorEventosJuego(Notification notification)
	{
		
		
		// The data is compared through ToString, so the int 1 and the string "1" select the same
		// branch.
		if(notification.data.ToString()=="1")
		{
			numPreguntaActual = numPreguntaActual+1;
			cambiarNumeroPreguntaActual();
			
		}
		else if(notification.data.ToString()=="2")
		{
			numPreguntaActual = numPreguntaActual-1;
			cambiarNumeroPreguntaActual();
			
		}
		else if(notification.data.ToString()=="3")
		{
			MenuSiguienteEjercicio.SetActive(false);
			MenuElegirEjercicio.SetActive(true);
		}
		else if(notification.data.ToString()=="4")
		{
			MenuSiguienteEjercicio.SetActive(true);
			
		}
		else if(notification.data.ToString()=="5")
		{
		}
		else if(notification.data.ToString()=="6")
		{
		}
		else if(notification.data.ToString()=="7")
		{
		}
		else if(notification.data.ToString()=="8")
		{
		}
		else if(notification.data.ToString()=="9")
		{
			MenuElegirEjercicio.SetActive(false);
			MenuSiguienteEjercicio.SetActive(false);
		}
		else if(notification.data.ToString()=="10")
		{
			//activar siguiente ejercicio
			print ("ACTIVAR SIGUIENTE EJERCICIO");
			MenuSiguienteEjercicio.SetActive(false);
			generadorEjercicioScript.cargarEjercicio();
			generadorEjercicioScript.cargarRespuesta();
		}
		else if(notification.data.ToString()=="11")
		{
			MenuPuntaje.SetActive(true);
			pantallanegra.SetActive (true);
		}
		else if(notification.data.ToString()=="0")
		{
			print ("BOTON SIN EVENTO");
			
		}
		
	}
	
	void cambiarNumeroPreguntaActual()
	{
		
		print ("AUMENTANDO A PREGUNTA "+numPreguntaActual.ToString());
		
		// Clamp to 1..10: pressing back on question 1 gives 0, which is reset to 1, and question 1
		// loads again.
		if(numPreguntaActual<1)
		{
			numPreguntaActual = 1;
		}
		else if(numPreguntaActual>10)
		{
			numPreguntaActual = 10;
		}
		
		// Questions map to exercise indexes three apart, so question 4 gives index 12;
		// indicePregunta is reset to 1 before the exercise and its answer load.
		ControladorEjercicios.indiceEjercicio	=	numPreguntaActual*3;
		generadorEjercicioScript.indicePregunta = 1;
		generadorEjercicioScript.cargarEjercicio();
		generadorEjercicioScript.cargarRespuesta();
		letreroPreguntaActual.text = numPreguntaActual.ToString();
		
	}
	
	
}
