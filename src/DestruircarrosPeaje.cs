using UnityEngine;

public class DestruircarrosPeaje : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}//Start
	
	// Update is called once per frame
	void Update () {
	
	}//Update

	void OnTriggerEnter2D(Collider2D other){
		
		// Delay of 0.4 seconds so the car can finish leaving the screen before it is removed.
		Destroy (other.gameObject,0.4f);
	}//OnTriggerEnter2D

}//DestruircarrosPeaje
