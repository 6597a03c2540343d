using UnityEngine;

public class GenerarcarrosPeaje : MonoBehaviour {
	
	public Camera cam;
	private float maxHeight;
	
	
	//Decidir que va a generar o disparar
	public Transform[] ObjetoGenerar;
	
	//"Link" al script de mover los rayos
	private MovercPeaje moverScript;
	public bool direccionc;
	
	//Como de rapido dispara este script
	private float shootingRate = 13f;
	private float shootCoolDown = -10f;

	private float moveSpeed = 1f;

	// Use this for initialization
	void Start () {
		shootingRate = 13f;
		shootCoolDown = 0f;
		Activabarraro.tiemp0disminuir=1f;


		//limitar moviminiento del objeto a la pantalla
		Vector3 topRightCorner = new Vector3 (Screen.width, Screen.height, 0);
		Vector3 upperCorner = cam.ScreenToWorldPoint (topRightCorner);
		float carHeight = ObjetoGenerar[0].renderer.bounds.extents.y;
		maxHeight = upperCorner.y - carHeight;
	}
	
	// Update is called once per frame
	void Update () {
		// Difficulty is set by score bands. Below 300 the rate changes before Attack runs, and
		// from 300 up it changes after, so it takes effect on the next spawn.
		if (PuntajePeaje.puntuacion >=0 & PuntajePeaje.puntuacion < 30) {
			shootingRate = 8f;
		} else  if (PuntajePeaje.puntuacion>=30 & PuntajePeaje.puntuacion<300) {
			shootingRate = 13f;				
		} 



		//Count down the cool-down time
		if (shootCoolDown > 0)
			shootCoolDown -= Time.deltaTime;

		//Attack
		Attack (true,transform.position.x,transform.position.y);

		if (PuntajePeaje.puntuacion>=300 & PuntajePeaje.puntuacion<500) {
			shootingRate = 12f;				
		} else  if (PuntajePeaje.puntuacion>=500 & PuntajePeaje.puntuacion<800) {
			shootingRate = 11f;				
			Activabarraro.tiemp0disminuir=1.5f;
		}else  if (PuntajePeaje.puntuacion>=800 & PuntajePeaje.puntuacion<1000) {
			shootingRate = 10f;			
			Activabarraro.tiemp0disminuir=1.7f;
		}else  if (PuntajePeaje.puntuacion>=1000 & PuntajePeaje.puntuacion<1300) {
			shootingRate = 8f;				
			Activabarraro.tiemp0disminuir=1.9f;
		}else  if (PuntajePeaje.puntuacion>=1300 & PuntajePeaje.puntuacion<1600) {
			shootingRate = 6f;				
			Activabarraro.tiemp0disminuir=2.3f;
		}else  if (PuntajePeaje.puntuacion>=1600 & PuntajePeaje.puntuacion<2000) {
			shootingRate = 4f;				
			Activabarraro.tiemp0disminuir=2.6f;
		}else  if (PuntajePeaje.puntuacion>=2000 ) {
			shootingRate = 2f;				
			Activabarraro.tiemp0disminuir=3f;
		}
	}//update
	
	
	
	/// <summary>
	/// Ignores its parameters; spawns a random prefab at this position once the cooldown reaches
	/// zero.
	/// </summary>
	public void Attack (bool isEnemy,float x,float y) {
		if (CanAttack) {
			// shootingRate is the gap in seconds between spawns, not a frequency.
			shootCoolDown = shootingRate;


			Vector3 mjj = new Vector3 (transform.position.x,transform.position.y,transform.position.z);
			Quaternion ooo = Quaternion.identity;
			Transform shotTransform = Instantiate (ObjetoGenerar [Random.Range(0,ObjetoGenerar.Length)], mjj, ooo) as Transform;
			
			
			//asignar veloc
			moverScript = shotTransform.GetComponent<MovercPeaje> ();
			// direccionc sends cars left at -6, otherwise right at 6.
			if(direccionc==true){
				moverScript.velocidadCar=-6;
			}else {
				moverScript.velocidadCar=6;
			}
		}//if
	}//attack
	
	//Es TRUE sy pasa el tiempo de cool-down
	public bool CanAttack {
		get {
			return shootCoolDown <= 0f;
		}//get
	}//canAttack
}//GenerarcarrosPeaje
