using UnityEngine;

public class activarcolisioncarro : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}//Start
	
	// Update is called once per frame
	void Update () {
	
	}//Update

	/// <summary>
	/// Gives anything that bumps this car the "Player" tag, so the cashier trigger will take it.
	/// </summary>
	void OnCollisionEnter2D(Collision2D coll){
		coll.gameObject.tag ="Player";
	}

}//activarcolisioncarro
