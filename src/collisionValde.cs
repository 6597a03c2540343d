/*
 * Catches the first object to enter the bucket. It destroys that object's parent and posts code 3,
 * which scores and loads the next level.
 */
using UnityEngine;

public class collisionValde : MonoBehaviour {

		public bool habilitadorCollision = true; 

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter2D (Collider2D collisionObject)
	{
		if (habilitadorCollision) {
			print ("COLISIONAMOS CON EL VALDE ");
			audio.Play();
			// Nothing in this class sets the flag back to true.
			habilitadorCollision=false; 
			DestroyObject(collisionObject.transform.parent.gameObject);
		
			NotificationCenter.DefaultCenter().PostNotification(this,"recibirEvento",3);

		}
	} 
}
