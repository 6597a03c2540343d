/*
 * Lets the player drag this object: while the mouse button is held on it, it follows the cursor at
 * its own depth. When its trigger touches an object tagged Cliente, it posts
 * ActivarMovimientoCliente and deactivates itself. An Activarcollider notification with data 1
 * turns its collider back on.
 */
using UnityEngine;

public class TomarBolsa : MonoBehaviour {

	private Vector3 mousePosition;
	private Vector3 mousePositionUpdate;
	public bool habilitadorMouse;
	
	public bool detener=true;
	// Use this for initialization
	void Start () {
	
		NotificationCenter.DefaultCenter().AddObserver(this, "Activarcollider");
	}
	
	// Update is called once per frame
	void Update () {
		activarMouse();
	}
	/// <summary>
	/// Dragging starts only if the press lands on this object's collider, because OnMouseDown
	/// requires one.
	/// </summary>
	void OnMouseDown()
	{
		 habilitadorMouse=true;		
	}
	void OnMouseUp()
	{
		 habilitadorMouse=false;
	}
	
	void activarMouse()
	{
		 if (habilitadorMouse)
		 {	
			mousePosition = Input.mousePosition;
		 	mousePosition = Camera.main.ScreenToWorldPoint(mousePosition);
		 	transform.position = new Vector3(mousePosition.x, mousePosition.y, transform.position.z);
		 }
	}
	
	public void detenerTodo()
			{
				this.detener=false;
				this.habilitadorMouse=false;
			}
	
	public void Activarcollider(Notification notification)
	{
		int  Cuestion = (int)notification.data;
		// Any other value leaves the collider as it is.
		if (Cuestion==1)
		    this.gameObject.collider2D.enabled=true;
	}
	void OnTriggerEnter2D(Collider2D objetoColisione)
    	{
			if (objetoColisione.tag == "Cliente")
        	{
				NotificationCenter.DefaultCenter().PostNotification(this,"ActivarMovimientoCliente",1);
				this.gameObject.SetActive(false);
			}		
    	}
}
