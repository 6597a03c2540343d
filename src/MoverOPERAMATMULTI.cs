/*
 * Draggable number tile that follows the mouse while habilitadorMouse is set, snaps into a free
 * cajaReceptora box on trigger contact, and returns to its start position if released without
 * snapping. When the box's numeroCaja equals numeroElemento, the tile stops taking clicks, the box
 * collider is switched off, and "verificarCuadros" is posted with 1.
 */
using UnityEngine;


public class MoverOPERAMATMULTI : MonoBehaviour {
	public AudioClip CajasSoundClip;
	public float cajaSoundVolume = 1.0F; 
	private int numerodeColisiones;
	public  bool estadoCuadro;
	private cajadatoOPERAMATMULTI scripCaja;
	public GameObject cuadro;
	private Vector3 mousePosition;
	private Vector3 mousePositionUpdate;
	public bool habilitadorMouse;
	public bool habilitadorClic=true;
	private Vector3 posicionInicial;
	private Vector3 posicionFinal;
	private MoverOPERAMATMULTI scripthabilitadorMouse;
	private int cuadros=5;
	public int numeroElemento;
	private bool acoplado;

	void Start () {

		// For a clone, this is the spawn position, because Start runs before the first Update
		// moves it.
		posicionInicial= this.transform.position;
		}
	// Update is called once per frame
	void Update () {
		activarMouse();
	
	
	
	}
	void activarMouse(){
		if(habilitadorMouse){
			mousePosition= Input.mousePosition;
			mousePosition= Camera.main.ScreenToWorldPoint(mousePosition);
			// The z value is fixed at -4 while dragging, and snapped tiles sit at -2.
			transform.position= new Vector3(mousePosition.x, mousePosition.y,-4);
		}
	}
	public void habilitadorMuouseExterno(bool dato){
		habilitadorMouse=dato;

	
	}

	void OnMouseDown(){
		if(habilitadorClic){
			// This turns back on the box collider that was switched off when the tile snapped into
			// this box.
			if(scripCaja){
				scripCaja.activadorColiderCaja(true);
			}
			habilitadorMouse=true;
		}
		
	}

	void OnMouseUp(){
		if(habilitadorMouse){
			habilitadorMouse=false;
			// A tile let go goes back to its start, so the box it sat in is free again.
			if(scripCaja){
				scripCaja.actualizarEstado(false);
				scripCaja=null;
			}
			transform.position=posicionInicial;
			
		}
		
		
	}
	public void desactivar(){
	
	}
	public void desactivarMouse (){
	
		habilitadorClic=false;
	}
	void OnTriggerEnter2D(Collider2D other ){
		print ("colisionando");

		if(other.tag=="cajaReceptora"){
			cajadatoOPERAMATMULTI caja=other.gameObject.GetComponent<cajadatoOPERAMATMULTI>();
			print ("ESTADO DENTRO DE LA CAJA "+caja.estadoCaja);
			// Only a free box takes the tile. Clearing habilitadorMouse ends the drag, so the next
			// OnMouseUp does not send the tile back.
			if(caja.estadoCaja==false){
				scripCaja=caja;
				acoplado=true;
				scripCaja.actualizarEstado(true);
				gameObject.transform.position= new Vector3(other.transform.position.x,other.transform.position.y,-2);
			
				habilitadorMouse=false;
				scripCaja.activadorColiderCaja(false);
				// A wrong number leaves the tile in the box, where it can still be clicked and
				// dragged out.
				if(scripCaja.numeroCaja==numeroElemento){
					scripCaja.activarCaja(false);
					habilitadorClic=false;
					NotificationCenter.DefaultCenter().PostNotification(this, "verificarCuadros",1);	
					audio.Play();
				}
				else{
					
				}
			}
			
		}

	}
	void OnTriggerExit2D(Collider2D other){
		if(habilitadorMouse){
			if(scripCaja){
				scripCaja.actualizarEstado(false);
				scripCaja=null;
			}
		}
	}


}
