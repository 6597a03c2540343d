using UnityEngine;

public class moverPuntero : MonoBehaviour {

	public Camera cam;

	public TextMesh LetreroCentimetros;
	private double punteroEnLaRegla;
	private double punteroEnLaReglaMouse;
	private double posicionPuntero;
	private bool activarMovimiento;

	
	
	// Use this for initialization
	void Start () {
		if (cam == null) {
			cam = Camera.main;
		}//if
	}//Start
	
	void FixedUpdate () {
		if (activarMovimiento == true) {
			Vector3 cordenadasMouse = cam.ScreenToWorldPoint (Input.mousePosition);
			Vector3 nuevasCordenadasFicha = new Vector3  (cordenadasMouse.x, transform.position.y, 0f);
			
			// Converts world x into ruler centimetres, taking -8.0351 as the zero mark and 1.041
			// units per centimetre, rounded to one decimal.
			double lectura = Mathf.Round((((cordenadasMouse.x - (-8.0351f)) / 1.041f)*10))/10;
			// The pointer only moves, and its reading is only kept, while the reading stays
			// between -0.4 and 16, which keeps it on the ruler.
			if (lectura > -0.4 & lectura < 16) {
				punteroEnLaRegla = lectura;
				rigidbody2D.MovePosition (nuevasCordenadasFicha);
			}
		} //if activarMovimiento
	}//FixedUpdate
	
	//Metodo que activa la accion del movimiento
	void OnMouseDown () {
		activarMovimiento = true;
	}
	void OnMouseUp () {
		activarMovimiento = false;
	}

	/// <summary>
	/// Returns the reading from the last physics step in which the pointer was being dragged.
	/// </summary>
	public double obtenerPosicionPuntero(){
		posicionPuntero=punteroEnLaRegla;
		return posicionPuntero;
	}//obtenerPuntero
}
