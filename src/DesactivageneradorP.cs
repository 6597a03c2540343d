using UnityEngine;

public class DesactivageneradorP : MonoBehaviour {

	public GameObject Generador1;

	// Use this for initialization
	void Start () {
	
	}//Start
	
	// Update is called once per frame
	void Update () {
	
	}//Update

	/// <summary>
	/// The generator stays off for as long as something is inside this trigger.
	/// </summary>
	void OnTriggerStay2D(Collider2D other){

		Generador1.SetActive (false);
	}//OnTriggerStay2D
	
	void OnTriggerExit2D(Collider2D other) {		

		Generador1.SetActive (true);
	}//OnTriggerExit2D

}//DesactivageneradorP
