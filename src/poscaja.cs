using UnityEngine;
using System.IO.Ports;

public class poscaja : MonoBehaviour {
	private GameObject objClonado1;
	private TomarMoverObjeto TomarMoverObjetoScript;
	private TomarMoverObjeto cupcakeColisionScript;
	/// <summary>
	/// Sent as notification data so listeners know which box cell was filled or emptied.
	/// </summary>
	public int PosMatrizCaja; //variable para saber las posiciones q se hayan estado usando
	public bool habilitar = true;//variable que habilita la colision para no destruirse de manera continúa
	
	
	private void Start () {
		
	}
	
	
	private void Update () {
	}
	
	void OnTriggerEnter2D(Collider2D other) {
		if (habilitar)
		{
			
			// Cleared first so that a second trigger during the same contact does not clone the
			// cupcake twice.
			habilitar = false;
			// The clone copies the dragged cupcake's components and values, including
			// tipodecupcake.
			objClonado1 = (GameObject)(Instantiate(other.gameObject,transform.position,Quaternion.identity));//clona objeto
			TomarMoverObjetoScript = objClonado1.GetComponent<TomarMoverObjeto>();
			// The clone must be stopped before the original is destroyed, otherwise it keeps
			// moving and following the mouse.
			TomarMoverObjetoScript.detenerTodo (); //detiene la cajita y el mouse
			Destroy(other.gameObject); 	//destruye la cajita muevendo
			
			NotificationCenter.DefaultCenter().PostNotification(this, "ObtenerPosicionMatrizCaja", PosMatrizCaja); //envía la posición de la matriz de caja
			// Posted after the position, so listeners get the cell first and then the cupcake type
			// for it.
			NotificationCenter.DefaultCenter().PostNotification(this, "EventosCaja", TomarMoverObjetoScript.tipodecupcake); //envía el tipo de cupcake 
			// Both colliders are turned off so that the placed cupcake and the box take no more
			// triggers until ReactivacollCupcakes.
			objClonado1.collider2D.enabled=false; //deshabilitar la colison entre Cupcakes nuevos
			this.gameObject.collider2D.enabled=false; ///deshabilitando la caja actual
			
		}
	}
	
	void OnTriggerExit2D(Collider2D other)
	{//cambia Cupcakes incorrectos por la posicion de cero y envia la posición vacia
		
		NotificationCenter.DefaultCenter().PostNotification(this, "ObtenerPosicionMatrizCaja", PosMatrizCaja); //envía la posición de la matriz de caja
		// Type 0 marks the cell as empty for listeners.
		NotificationCenter.DefaultCenter().PostNotification(this, "EventosCaja", 0);
		}
	
	public void ReactivacollCupcakes () {
		// Throws if no cupcake has been placed yet, because objClonado1 is still null.
		objClonado1.collider2D.enabled=true;
		this.gameObject.collider2D.enabled=true;
	}
	
	
}
