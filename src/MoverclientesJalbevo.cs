/*
 * Moves this object left through its 2D rigidbody while moviendose is true, and stops it at a
 * trigger tagged "Detener". There it starts the talk animation, shows Globotexto and sets
 * CtrlGeneralcomidasrapidas.habilitarclick. An "ActivarMovimientoCliente" notification carrying 1
 * sets it moving again. A "NextLevel" trigger zeroes the five LlevarObjA1PosicionenLaCaja
 * counters, increments SeleccionNivel, reloads the scene and destroys the object.
 */
using UnityEngine;

public class MoverclientesJalbevo : MonoBehaviour {
	
	private float velocidadCar;
	public bool moviendose;
	public GameObject Globotexto;
	
	private Animator animator;
	
	// Use this for initialization
	void Awake(){
		animator = GetComponent<Animator>();
	}
	void Start () {	
		
		NotificationCenter.DefaultCenter().AddObserver(this,"ActivarMovimientoCliente");
	}
	
	// Update is called once per frame
	void Update () {
		if(moviendose)
		{
			velocidadCar = -6f;
		}else{
			velocidadCar = 0f;
		}
		mover();
	}
	public void mover(){			
		// Only the horizontal velocity is replaced each frame, so the current vertical velocity is
		// kept.
		rigidbody2D.velocity = new Vector2(velocidadCar,rigidbody2D.velocity.y);
	}
	
	void OnTriggerEnter2D(Collider2D other){
		
		if(other.tag == "Detener"){	
			animator.SetBool("IniciaAnimhablar",true);
			Globotexto.SetActive(true);
			moviendose = false;
			CtrlGeneralcomidasrapidas.habilitarclick = true;
		}
		if(other.tag == "NextLevel"){
			LlevarObjA1PosicionenLaCaja.ContItems1 = 0;
			LlevarObjA1PosicionenLaCaja.ContItems2 = 0;
			LlevarObjA1PosicionenLaCaja.ContItems3 = 0;
			LlevarObjA1PosicionenLaCaja.ContItems4 = 0;
			LlevarObjA1PosicionenLaCaja.ContItems5 = 0;
			CtrlGeneralcomidasrapidas.SeleccionNivel++;
			Application.LoadLevel("Game-comidasrapidas");
			Destroy(this.gameObject);
		}
	}
	
	public void ActivarMovimientoCliente(Notification notification){
		// The data must be a boxed int, or this cast throws; any value other than 1 is ignored.
		int coap4 = (int) notification.data;
		
		if(coap4 == 1){
			animator.SetBool("IniciaAnimhablar",false);
			animator.SetBool("TerminarAnim",true);
			Globotexto.SetActive(false);
			moviendose = true;//movimmiento
		}
	}
}
