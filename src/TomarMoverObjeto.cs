/*
 * Moves a cupcake along the belt through its rigidbody and lets the player drag it with the mouse.
 * Once it is grabbed, its belt speed stays at zero and it follows the pointer. detenerTodo stops
 * both the belt motion and the dragging.
 */
using UnityEngine;
using System.IO.Ports;

public class TomarMoverObjeto : MonoBehaviour 
{
	private Vector3 mousePosition;
	private Vector3 mousePositionUpdate;  //variable que captura la posicion del mouse en cada instante. 
	public bool habilitadorMouse;
	private float velocidadCar;
	public bool detener = true;
	private poscaja posicionEnLaCajaScript; 
	public int tipodecupcake;
	
	private void Start () 
	{
		velocidadCar=2f;
	}
	
	private void Update () 
	{
		moverCupCake ();
		activarMouse ();
	}
	
	private void OnMouseDown() {
		habilitadorMouse=true;
	}

	private void OnMouseUp() {
		habilitadorMouse=false;
	}
	
	private void moverCupCake () {
		
		if (detener) {
			
			rigidbody2D.velocity = new Vector2 (velocidadCar, rigidbody2D.velocity.y); //mueve el Cupcakes
		}	
	}
	
	private void activarMouse () {
		if (habilitadorMouse) {
			velocidadCar=0;
			mousePosition=Input.mousePosition;
			mousePosition=Camera.main.ScreenToWorldPoint(mousePosition);
			transform.position=new Vector3(mousePosition.x,mousePosition.y,transform.position.z);
			
		}
	}
	
	
	public void detenerTodo () {
		detener = false;
		habilitadorMouse=false;
	}
	
	
	/// <summary>
	/// Leaving a box sets that box's habilitar flag, so the box will accept a cupcake again on its
	/// next trigger enter.
	/// </summary>
	void OnTriggerExit2D(Collider2D objetoColisione)
	{
		posicionEnLaCajaScript=objetoColisione.GetComponent<poscaja>();
		posicionEnLaCajaScript.habilitar=true;
	
	}
}
