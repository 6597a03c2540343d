using UnityEngine;

public class Movercajamz1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		mover();
	}


	public void mover(){
		// Keeps the current vertical velocity so gravity still acts while horizontal speed is
		// forced every frame.
		rigidbody2D.velocity = new Vector2 (3.5f,rigidbody2D.velocity.y); 
	}


}
