using UnityEngine;

public class detenertrafico2 : MonoBehaviour {

	public GameObject bloque2p1;
	private int dentro;
	
	// Use this for initialization
	void Start () {
		
	}//Start
	
	// Update is called once per frame
	void Update () {
		
	}//Update
	
	void OnEnable() {
		// No exit is raised while this trigger is off: what is inside enters again when it turns on.
		dentro = 0;
	}//OnEnable
	/// <summary>
	/// Blocks the second lane while something is inside the trigger.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {		
		dentro++;
		bloque2p1.SetActive (true);
	}//OnTriggerEnter2D	
	void OnTriggerExit2D(Collider2D other) {		
		dentro--;
		if(dentro == 0)
		bloque2p1.SetActive (false);
	}//OnTriggerExit2D
}//detenertrafico2
