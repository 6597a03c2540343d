/*
 * Lets the player drag this object: OnMouseDown starts and OnMouseUp stops following the cursor in
 * x and y while z stays fixed, and detenerTodo also stops it.
 */
using UnityEngine;

public class TomarobjetoJalbevo : MonoBehaviour {

	private Vector3 mousePosition;
	private Vector3 mousePositionUpdate;
	public bool habilitadorMouse;
	public int TipoComidaRapida;
	
	public bool detener=true;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		activarMouse();
	}
	/// <summary>
	/// Following begins only when the press lands on this object's collider, because OnMouseDown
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
}
