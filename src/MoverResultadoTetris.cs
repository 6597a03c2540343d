/*
 * Lets a piece be dragged. Pressing makes Update follow the cursor. Releasing snaps the piece back
 * to where it started and turns its collider on. The ActivaposFinal and ActivaposInicial flags
 * each teleport it once.
 */
using UnityEngine;

public class MoverResultadoTetris : MonoBehaviour
{
	private Vector3 mousePosition;
	private Vector3 mousePositionUpdate;
	public bool habilitadorMouse;
	public bool ActivaposFinal;
	public bool ActivaposInicial;
	public int tipoRespuesta;
	public Vector3 posicionfinal;
	public Vector3 posicioninicial;
	public bool detener = true;

	void Start ()
	{
		// Start runs after Instantiate returns, so this records the position that crearboxTJ sets
		// on the new copy.
		posicioninicial = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
		NotificationCenter.DefaultCenter().AddObserver(this, "activarColisionadorCuadro");
	}

	// Update is called once per frame
	void Update ()
	{
		if (ActivaposFinal) {
			transform.position = posicionfinal;
			// The flag is cleared so the jump happens only once.
			ActivaposFinal = false;
		}
		if (ActivaposInicial) {
			transform.position = posicioninicial;
			ActivaposInicial = false;
		}
		activarMouse();
	}

	void OnMouseDown()
	{
		habilitadorMouse = true;
		Debug.Log ("ACTIVAR MOVIENDO CON MOUSE");
	}

	void OnMouseUp()
	{
		habilitadorMouse = false;
		transform.position = posicioninicial;
		gameObject.collider2D.enabled = true;
		Debug.Log ("ACTIVANDO COLISIONADOR");
	}

	void activarMouse()
	{
		if (habilitadorMouse == true) {
			mousePosition = Input.mousePosition;
			mousePosition = Camera.main.ScreenToWorldPoint(mousePosition);
			// z is kept so the piece stays at the same depth while dragged.
			transform.position = new Vector3(mousePosition.x,mousePosition.y,transform.position.z);
		}
	}

	public void detenerTodo()
	{
		habilitadorMouse = false;
	}

	/// <summary>
	/// crearboxTJ posts "activarColisionadorCuadro" on mouse up.
	/// </summary>
	public void activarColisionadorCuadro(Notification notificacion)
	{
		gameObject.collider2D.enabled = true;
	}
}
