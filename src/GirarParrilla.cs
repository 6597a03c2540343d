using UnityEngine;

public class GirarParrilla : MonoBehaviour {
	



	

	
	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () {
	
		
		// Scaled by deltaTime, so it turns at 30 degrees per second about the negative X axis
		// whatever the frame rate.
		transform.Rotate(-Time.deltaTime * 30,0,0);
	
		
	}
}
