/*
 * Plays the chicken animation on a fixed timeline scheduled in Start: show at 4 s, return at 12 s,
 * start at 15 s, repeating up to 50 s. Each step sets one animator bool true and the other two
 * false. Any collision plays the attached AudioSource and disables the animator until the next
 * scheduled step turns it back on.
 */
using UnityEngine;

public class animgallinaZENRATIA : MonoBehaviour {

	public AudioClip kakarakeo;
	
	bool activaranimgallina1;
	
	bool devolvergallina;
	
	bool comenzargallina;

	Animator animga;

	Animator animga2;

	bool activaranimga2;
	
	bool devolverga2;
	
	bool empezarga2;

	// Use this for initialization
	void Start () {
		
		Invoke ("animaciongallina", 4f);
		
		animga = GetComponent<Animator> ();

		// GetComponent returns the same Animator both times, so animga2 and animga are one
		// component.
		animga2 = GetComponent<Animator> ();
		
		Invoke ("devolveranimaciongallina", 12f);
		
		Invoke ("activaranimgallina", 15f);
		
		Invoke ("animaciongallina", 28f);
		
		Invoke ("devolveranimaciongallina", 35f);
		
		Invoke ("activaranimgallina", 40f);
		
		Invoke ("animaciongallina", 45f);
		
		Invoke ("devolveranimaciongallina", 50f);

	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnCollisionEnter2D(Collision2D coll){
		
		
		audio.Play ();
		// A disabled Animator freezes the current pose until a timeline step enables it again.
		animga.enabled = false;

			animga2.enabled = false;
		
	}

	/// <summary>
	/// Each step re-enables the animator, because a collision may have turned it off.
	/// </summary>
	void animaciongallina(){
		animga.SetBool("activaranimgallina1",true);
		
		animga.enabled = true;
		
		animga.SetBool("comenzargallina",false);

		animga.SetBool("devolvergallina", false);


	}


	void devolveranimaciongallina(){
		
		animga.SetBool("devolvergallina",true);
		
		animga.enabled = true;
		
		animga.SetBool("comenzargallina",false);
		
		animga.SetBool("activaranimgallina1",false);


	}

	void activaranimgallina(){
		animga.SetBool("comenzargallina", true);
		
		animga.enabled = true;
		
		animga.SetBool("activaranimgallina1",false);
		
		animga.SetBool("devolvergallina", false);

	}

	}
