using UnityEngine;

public class moverlineabandat : MonoBehaviour {
	private float velocidadCar;
	
	private void Start () 
	{
		velocidadCar=2f;
	}
	
	private void Update () 
	{
		// Calling this every frame only schedules destruction again; each call sets its own 9.6 s
		// timer.
		Destroy(gameObject,9.6f); // destruye el objeto en 
		rigidbody2D.velocity = new Vector2(velocidadCar,rigidbody2D.velocity.y); //mueve el Cupcakes
	}
}
