/*
 * Moves a spawned car at velocidadCar, drives its animation and draws its toll amount. On reaching
 * a toll, it closes that booth, shows the matching bill and turns on its driver. DevueltasPeaje
 * later reads dineroparapagar and nombrePeaje from it.
 */
using UnityEngine;

public class MovercPeaje : MonoBehaviour {
	
	public float velocidadCar;//como se mueve
	
	public int dineroparapagar;
	private int ran;
	private Animator animador;
	private int moviendose;
	private float deltaPosicion;

	CtrlP1 NumeroPeaje;
	public string nombrePeaje;
	private string nombrecarro;

	public GameObject elconductor;
	private float diferencia = 1;
	void Start (){
		animador=GetComponent<Animator>();
		// The int overload of Random.Range excludes the upper bound, so ran is 1, 2 or 3.
		ran = Random.Range (1, 4);
		if (ran == 1) {
			dineroparapagar = 15000;
		} else if (ran == 2) {
			dineroparapagar = 20000;
		} else if (ran == 3) {
			dineroparapagar = 25000;
		}
	}//Start
	
	void Update () {
		mover ();//funcion mover

	}//update
	
	public void mover(){
		
		// Compares x with last frame's x. Because diferencia starts at 1, the first frame counts
		// as moving unless the car sits exactly at x = 1.
		deltaPosicion=transform.position.x-diferencia;

		if (deltaPosicion == 0) {
			moviendose=0;
		} else if (deltaPosicion != 0) {
			moviendose=1;
		}
		diferencia=transform.position.x;
		
		//velocidad del objeto
		rigidbody2D.velocity = new Vector2 (velocidadCar, rigidbody2D.velocity.y);
		
		//parametro mover de animacion
		animador.SetFloat ("Velocidad", moviendose);

		if (velocidadCar <0){
			transform.eulerAngles=new Vector2 (0,180);
		}
	}//Mover

	
	void OnTriggerEnter2D(Collider2D other) {
		if (other.tag == "Tagpeajes") {
			NumeroPeaje=other.GetComponent<CtrlP1>();
			nombrePeaje=NumeroPeaje.soyElPeajeNumero;
			NumeroPeaje.cerrar();
			NumeroPeaje.funcionpaje(dineroparapagar,nombrePeaje);

			//activar a los conductores
			elconductor.SetActive(true);
		}//if
	}//OnTriggerEnter2D


}//clase
