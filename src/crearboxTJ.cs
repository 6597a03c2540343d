using UnityEngine;

/// <summary>
/// Clicking spawns a copy of cuadro on this box, one per press.
/// </summary>
public class crearboxTJ : MonoBehaviour {
	public GameObject cuadro; 
	
	private Vector3 poscuadro;
	private Vector3 posinicial1;
	public Transform boxblanco;
	
	private MoverResultadoTetris cuadroScript;
	private bool crear = true; 
	
	void Start () {
		posinicial1 = new Vector3 (transform.position.x, transform.position.y, transform.position.z); 
	}
	
	void Update () {
		
	}
	
	void OnMouseDown(){
		// Blocks further spawns until the mouse is released.
		if (crear) {
			crear = false; 
			// The copy is made six units closer on z, then set on this box.
			Vector3 posicioncuadro = new Vector3 (transform.position.x, transform.position.y, transform.position.z - 6);
			GameObject nuevo = (GameObject)Instantiate(cuadro, posicioncuadro, transform.rotation);
			nuevo.transform.position = posinicial1; 
			cuadroScript = nuevo.GetComponent<MoverResultadoTetris>();
			cuadroScript.habilitadorMouse = true; 
			cuadroScript.collider2D.enabled = false; 
		}
	}
	void OnMouseUp(){
		crear = true; 
		// Lets every MoverResultadoTetris turn its collider back on.
		NotificationCenter.DefaultCenter().PostNotification(this, "activarColisionadorCuadro");  
	}
}
