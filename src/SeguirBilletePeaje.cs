using UnityEngine;

public class SeguirBilletePeaje : MonoBehaviour {
	private Vector3 mousePosition;
	private Vector3 mousePositionUpdate;
	private Vector3 posicioninicial;
	private bool habilitadorMouse;

	public GameObject Billetpantalla;
	
	
	// Use this for initialization
	void Start () {
		posicioninicial = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
	}//Start
	
	// Update is called once per frame
	void Update () {
		if (habilitadorMouse) {//if mouse activado
			//obtener la posicion del mouse
			mousePosition = Input.mousePosition;
			//obtener la posicion relativa del mouse en el mundo
			mousePosition = Camera.main.ScreenToWorldPoint (mousePosition);
			//la posicion del objecto es igual a la posicion del mouse
			transform.position = new Vector3 (mousePosition.x, mousePosition.y, transform.position.z);
		}//if mouse
		
		// Any left-button release snaps the bill back, so a drop is judged only from where it was
		// at that moment.
		if (Input.GetMouseButtonUp (0)) {
			transform.position = posicioninicial;	
		}
	}//update
	//Metodo que activa la accion del Drag
	void OnMouseDown () {
		habilitadorMouse = true;
	}//OnMouseDown
	//Metodo que desactiva la accion del Drag
	void OnMouseUp () {
		habilitadorMouse = false;
	}//OnMouseUp

	/// <summary>
	/// Shows the enlarged bill while the pointer hovers over it.
	/// </summary>
	void OnMouseOver () {
		Billetpantalla.SetActive(true);
	}//OnMouseOver

	void OnMouseExit () {
		Billetpantalla.SetActive(false);
	}//OnMouseExit
}//clase
