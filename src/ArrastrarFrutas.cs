/*
 * Makes this object follow the mouse cursor every frame from Start onward, keeping its own z
 * depth, until detenerTodo clears habilitadorMouse and stops it.
 */
using UnityEngine;

public class ArrastrarFrutas : MonoBehaviour {	
	
	private Vector3 mousePosition;
	private Vector3 mousePositionUpdate;
	
	public bool habilitadorMouse;
	
	public bool ActivaposFinal;
	public bool ActivaposInicial;
	public int tipoRespuesta;
	public int ValorFruta;
	
	public bool detener=true;
	// Use this for initialization
	void Start () {	

			habilitadorMouse=true;		
	}

	// Update is called once per frame
	void Update () {
		activarMouse();
	}	
	
	void activarMouse()
	{
		 if (habilitadorMouse)
		 {	
			mousePosition = Input.mousePosition;
		 	mousePosition = Camera.main.ScreenToWorldPoint(mousePosition);
		 	// Only x and y come from the cursor; the current z is kept so the object stays at its
		 	// own depth rather than the camera's.
		 	transform.position = new Vector3(mousePosition.x, mousePosition.y, transform.position.z);
		 }
	}

	
	public void detenerTodo()
			{
				this.detener=false;
				this.habilitadorMouse=false;
			}
}
