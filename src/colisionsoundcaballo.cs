/*
 * Runs a timed horse animation through Animator bool parameters, and on a 2D collision plays the
 * object's audio and freezes the Animator. Start queues five delayed calls. Each of the three
 * handlers sets one parameter true, clears the other two and re-enables the Animator. An Animator
 * frozen by a collision therefore resumes at the next scheduled step.
 */
using UnityEngine;

public class colisionsoundcaballo : MonoBehaviour
{
			
		//sonido
		public AudioClip relincho;


	//Llamada a las animaciones dependiendo si es la primera vez o la segunda, mediante booleanos
	bool activaranimcaballo1;
	bool devolvercaballo;
	bool comenzar;
		
		Animator animCa;

		Animator animCa2;
		bool activaranimcab2;
		bool devolvercab2;
		bool empezarcab2;

	// Use this for initialization
	void Start ()
	{

				// Delays are in seconds from Start: animacioncaballo runs at 2 and 10,
				// devolveranimacioncaballo at 4 and 12, and activaranimcaballo at 8.
				Invoke ("animacioncaballo", 2);
	
				animCa = GetComponent<Animator> () as Animator ;
				// Both fields come from GetComponent on this same object, so they hold the same
				// Animator, and each handler writes both parameter sets to it.
				animCa2 = GetComponent<Animator> () as Animator ;
				Invoke ("devolveranimacioncaballo", 4);
				Invoke ("activaranimcaballo", 8);
				Invoke ("animacioncaballo", 10);
				Invoke ("devolveranimacioncaballo", 12);

	}
	
	// Update is called once per frame
	void Update ()
	{

	}

		//Función para SONIDO DE COLISION
		void OnCollisionEnter2D (Collision2D coll)
		{           
			audio.Play ();
			// The freeze lasts only until the next scheduled handler sets enabled back to true. A
			// collision after 12 seconds stays frozen.
			animCa.enabled = false;

			animCa2.enabled = false;
		}
		
		

		//Funciones para las animaciones del caballo
		void animacioncaballo()
		{

				animCa.SetBool ("activaranimcaballo1", true);	
				animCa.enabled = true;
				animCa.SetBool ("comenzar", false);
				animCa.SetBool ("devolvercaballo", false);

				animCa2.SetBool ("activaranimcab2", true);
				animCa2.enabled = true;
				animCa2.SetBool ("empezarcab2", false);
				animCa2.SetBool ("devolvercab2", false);


		}

		void devolveranimacioncaballo()
		{

				animCa.SetBool ("devolvercaballo", true);
				animCa.enabled = true;
				animCa.SetBool ("comenzar", false);
				animCa.SetBool ("activaranimcaballo1", false);

				animCa2.SetBool ("devolvercab2", true);
				animCa2.enabled = true;
				animCa2.SetBool ("empezarcab2", false);
				animCa2.SetBool ("activaranimcab2", false);

		}

		void activaranimcaballo()
		{

				animCa.SetBool ("comenzar", true);
				animCa.enabled = true;
				animCa.SetBool ("activaranimcaballo1", false);
				animCa.SetBool ("devolvercaballo", false);

				animCa2.SetBool ("empezarcab2", true);
				animCa2.enabled = true;
				animCa2.SetBool ("activaranimcab2", false);
				animCa2.SetBool ("devolvercab2", false);

		}
}
