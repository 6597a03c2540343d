using UnityEngine;

public class PasardeNivel : MonoBehaviour {
	
	private int datonivel;
	
	// Use this for initialization
	void Start () {
        datonivel=0;	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
    void OnTriggerEnter2D(Collider2D other){
        // Only entries tagged Respawn count, so the level sent is the number of those so far.
        if(other.gameObject.tag == "Respawn"){
            datonivel=datonivel+1;
            NotificationCenter.DefaultCenter().PostNotification (this, "CtrlCambioNivel", datonivel);
        }
    }
}
