/*
 * Turns a press on an answer button into an answer check. It enlarges the button while it is held
 * and passes NumeroBoton to the ControladorEjercicios fetched from controlEjercicios in Start, so
 * Start must run before any click.
 */
using UnityEngine;

public class botonClicRespuestas : MonoBehaviour
{
	public GameObject controlEjercicios;
	private ControladorEjercicios Verificar;

	public int NumeroBoton;
	
	void Start () {//obtiene accesso al gestor ejercicios

		Verificar = controlEjercicios.GetComponent<ControladorEjercicios> ();

	}

	void OnMouseDown(){

		//cambio de tamaño de boton
		transform.localScale = new Vector3 (transform.localScale.x + 0.1f, transform.localScale.y + 0.1f, transform.localScale.z);
		
		Verificar.verificadorRespuesta (NumeroBoton);//para compara respuestas
		
		
	}

	void OnMouseUp(){

		// Reverses the 0.1 growth from OnMouseDown; these relative steps return the button to its
		// size only when each press is followed by one release.
		transform.localScale = new Vector3 (transform.localScale.x - 0.1f, transform.localScale.y - 0.1f, transform.localScale.z);
		
	}

	void OnMouseOver(){


	}
	void OnMouseExit(){

	}







}
