/*
 * Any 2D collision ends the game. It sets DestruirDomino.OnOff, destroys the level, shows the
 * destructor, score menu and black screen, and disables the music source. This repeats on every
 * collision.
 */
using UnityEngine;


public class juegoterminadoTJ : MonoBehaviour {


	
	public GameObject sonido;
	public GameObject pantallanegra;
	public GameObject nivel;
	private bool activargameover;
	public GameObject destructor;
	public GameObject menupuntaje;
	
	
	
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		

	}
	
	
	void OnCollisionEnter2D(Collision2D coll)
	{
		DestruirDomino.OnOff = true;
		print ("JUEGO TERMINADO"); 
		Destroy (nivel);
		destructor.SetActive (true);
		menupuntaje.SetActive (true);
		pantallanegra.SetActive(true);
		sonido.audio.enabled = false;
		
		
	}
	
}
