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
        // Counts every trigger entry, not only those tagged Respawn, so the level sent is the
        // total number of entries so far.
        datonivel=datonivel+1;
        if(other.gameObject.tag == "Respawn"){
            NotificationCenter.DefaultCenter().PostNotification (this, "CtrlCambioNivel", datonivel);
        }
    }
}
