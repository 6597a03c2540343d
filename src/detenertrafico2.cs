using UnityEngine;

public class detenertrafico2 : MonoBehaviour {

	public GameObject bloque2p1;
	
	// Use this for initialization
	void Start () {
		
	}//Start
	
	// Update is called once per frame
	void Update () {
		
	}//Update
	
	/// <summary>
	/// Blocks the second lane while something is inside the trigger.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {		
		bloque2p1.SetActive (true);
	}//OnTriggerEnter2D	
	void OnTriggerExit2D(Collider2D other) {		
		bloque2p1.SetActive (false);
	}//OnTriggerExit2D
}//detenertrafico2
