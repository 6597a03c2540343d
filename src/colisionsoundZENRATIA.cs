/*
 * Plays the cow animation on a timeline scheduled in Start: show at 4 s, return at 8 s, start at
 * 15 s, repeating up to 40 s. Each step sets animator bools and re-enables the animator. A
 * collision plays the attached AudioSource, logs a message and disables the animator until the
 * next step.
 */
using UnityEngine;

public class colisionsoundZENRATIA : MonoBehaviour {
	
	public AudioClip mugido;
	
	bool activaranimvaca1;
	
	bool devolver;
	
	bool empezar;
	
	Animator anim;
	
	Animator animcow2;
	
	bool animvaca2;
	
	bool devolvervaca2;
	
	bool comenzarvaca2;

	
	// Use this for initialization
	void Start () {
		
		Invoke ("animacionvaca", 4f);
		
		anim = GetComponent<Animator> ();

		// This is the same component as anim, so both groups of parameters are written to one
		// Animator.
		animcow2 = GetComponent<Animator> ();
		
		Invoke ("devolveranimacionvaca", 8f);
		
		Invoke ("activaranim", 15f);
		
		Invoke ("animacionvaca", 20f);
		
		Invoke ("devolveranimacionvaca", 25f);
		
		Invoke ("activaranim", 30f);
		
		Invoke ("animacionvaca", 35f);
		
		Invoke ("devolveranimacionvaca", 40f);



	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnCollisionEnter2D(Collision2D coll){
		
		audio.Play ();
		anim.enabled = false;
		
		animcow2.enabled = false;
		Debug.Log("COLISION");
		
	}

	/// <summary>
	/// This step does not clear devolver. After the return at 8 s, both activaranimvaca1 and
	/// devolver stay true until activaranim clears them at 15 s.
	/// </summary>
	void animacionvaca(){
		
		anim.SetBool("activaranimvaca1",true);
		
		anim.enabled = true;
		
		anim.SetBool("empezar",false);
		
		animcow2.SetBool("animvaca2",true);
		
		animcow2.enabled = true;
		
		animcow2.SetBool("comenzarvaca2",false);
		
		
	}
	
	void devolveranimacionvaca(){
		
		anim.SetBool("devolver",true);
		
		anim.enabled = true;
		
		anim.SetBool("empezar",false);
		
		animcow2.SetBool("devolvervaca2",true);
		
		animcow2.enabled = true;
		
		animcow2.SetBool("comenzarvaca2",false);
		
		
	}
	
	/// <summary>
	/// This is the only step that clears all the other bools of both groups.
	/// </summary>
	void activaranim(){
		
		anim.SetBool("empezar",true);
		
		anim.enabled = true;
		
		anim.SetBool("activaranimvaca1",false);
		
		anim.SetBool("devolver",false);
		
		animcow2.SetBool("comenzarvaca2",true);
		
		animcow2.enabled = true;
		
		animcow2.SetBool("animvaca2",false);
		
		animcow2.SetBool("devolvervaca2",false);
		
		
	}
	
	
}
