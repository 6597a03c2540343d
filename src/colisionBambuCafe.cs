using UnityEngine;

public class colisionBambuCafe : MonoBehaviour {
	
	private bool IndicadorColision=true; 
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}	
	void OnTriggerEnter2D (Collider2D collisionObject)
	{
		// Plays its sound only on the first entry.
		if (IndicadorColision) {
			IndicadorColision=false;
			print ("COLISIONAMOS CON EMBUDO BAMBU ");
			audio.Play();
		}
	}
}
