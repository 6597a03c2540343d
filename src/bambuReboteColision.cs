using UnityEngine;

public class bambuReboteColision : MonoBehaviour {

		public bool IndicadorColision=true; 
		public float valorImpulso = 450.0f;


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Pushes only the first thing that enters along this object's up direction; after that the
	/// flag stays false, so later entries get no push.
	/// </summary>
	void OnTriggerEnter2D (Collider2D collisionObject)
	{
		print ("COLISIONAMOS CON BAMBU REBOTE ");
		if (IndicadorColision) {
			collisionObject.rigidbody2D.AddForce (transform.up * valorImpulso);
			IndicadorColision=false;
			print ("COLISIONAMOS CON BAMBU ");
			audio.Play();
		}
	}
}
