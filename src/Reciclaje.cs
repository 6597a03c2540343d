/*
 * Slides a recycling bin in and out on alternate clicks. The first click moves it left at 3 units
 * per second until x reaches 6.92, then stops it, plays ReciclaOn and activates DestruirItems. The
 * next click moves it right until x reaches 8.89 and reverses all three.
 */
using UnityEngine;

public class Reciclaje : MonoBehaviour {


	Animator animator;
	private Transform basura;
	float segundos = 0.66f;
	float seg2 = 0.66f;

	private bool click = true;
	private bool Moveresteobjeto;
	private bool Regresarobjeto;
	public GameObject DestruirItems;

	// Use this for initialization
	void Awake () {
		// Looked up in Awake so the animator is ready before the first Update; if no child named
		// basuraCR_1 exists, the next line throws.
		basura=transform.Find("basuraCR_1");
		animator =basura.GetComponent<Animator> ();
	}
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
				
		if (Moveresteobjeto) {
						animator.SetBool ("ReciclaOff", false);
						segundos -= Time.deltaTime;
						if (transform.position.x <= 6.92f) {
								Moveresteobjeto = false;
								animator.SetBool ("ReciclaOn", true);
								DestruirItems.SetActive (true);
								segundos = 0.66f;
	
								rigidbody2D.velocity = new Vector2 (0, 0);
						}

					}

		if (Regresarobjeto) {
						seg2 -= Time.deltaTime;
						if (transform.position.x >= 8.89f) {
								Regresarobjeto = false;
								animator.SetBool ("ReciclaOn", false);
								animator.SetBool ("ReciclaOff", true);
								DestruirItems.SetActive (false);
								seg2 = 0.66f;
		
								rigidbody2D.velocity = new Vector2 (0, 0);
						}
		
				}



	}
		
	
	void OnMouseDown(){

		if(click){
			rigidbody2D.velocity  = new Vector2(-3,0);
			click=false;
			Moveresteobjeto =true;

			
		}else{
						rigidbody2D.velocity  = new Vector2(3,0);
						click=true;
						Regresarobjeto=true;

						
		}
		
	}
}
