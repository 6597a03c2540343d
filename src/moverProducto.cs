/*
 * Makes a product draggable. While the mouse is held, Update moves it to the cursor with its
 * collider off. Releasing turns the collider back on, so a container trigger reacts at the drop
 * point. It destroys itself when "Destruirme" is posted.
 */
using UnityEngine;

public class moverProducto : MonoBehaviour
{
	
	private Vector3 mousePosition;
	private Vector3 mousePositionUpdate;
	public bool habilitadorMouse;
	private float velocidadCar;
	public bool habilitarColision;
	public int categoriaProducto;
	public bool detener = true;  

	
	void Start ()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "Destruirme"); 
	}
	
	// Update is called once per frame
	void Update () 
	{
		activarMouse();
		
	}
	
	void OnMouseDown()
	{
		
		habilitadorMouse = true;
		// With the collider off, the product cannot trigger containers it passes over while
		// dragged.
		collider2D.enabled = false; 
	}
	
	void OnMouseUp()
	{
		
		habilitadorMouse = false;
		habilitarColision = true; 
		// Turning the collider back on lets OnTriggerEnter2D fire on whatever container it was
		// dropped onto.
		collider2D.enabled = true; 
		
	}
	
	void activarMouse()
	{
		
		if (habilitadorMouse == true) {
			velocidadCar=0;
			mousePosition = Input.mousePosition; 
			mousePosition = Camera.main.ScreenToWorldPoint(mousePosition); 
			transform.position = new Vector3(mousePosition.x,mousePosition.y,transform.position.z); 
			
			
		}
		
	}
	
	public void detenerTodo()
	{
		
		habilitadorMouse = false;
		
	}

	void OnTriggerExit2D(Collider2D objetoColisione)
	{
		
	}
	

	/// <summary>
	/// Called through NotificationCenter when the generator moves to a new level.
	/// </summary>
	void Destruirme(Notification notification)
	{
		Destroy (this.gameObject); 
	}
}
