using UnityEngine;

public class BurstDestroyer : MonoBehaviour {

				
	// Update is called once per frame
	void Update () {
				// Called every frame, so each call schedules the same destruction again; the
				// object still goes about two seconds after it appears.
				Destroy (gameObject, 2f);
	}
}
