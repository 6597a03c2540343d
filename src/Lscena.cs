using UnityEngine;

public class Lscena : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other) {
		
		if(other.tag=="Player"){
			
			// Application.LoadLevel only starts the scene change, so the lives reset on the
			// following line still runs during this frame.
			Application.LoadLevel("intbus");
			// Lives go back to 3 on every entry, so the bus scene always begins with a full count.
			VidasBusEscolar.vida=3;
			
		}
	}
}
