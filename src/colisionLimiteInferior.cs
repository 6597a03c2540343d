/*
 * Catches objects that fall past the bottom edge. It destroys each object's parent and posts code
 * 1, which costs a life, then ignores further entries for four seconds.
 */
using UnityEngine;

public class colisionLimiteInferior : MonoBehaviour { 
	public bool HabilitadorColisionPiso = true; 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D (Collider2D collisionObject)
	{
		if (HabilitadorColisionPiso) {
			// Assumes the collider belongs to a child object; the whole parent is destroyed.
			DestroyObject(collisionObject.transform.parent.gameObject);

			HabilitadorColisionPiso = false;
			Invoke ("reabilitarColisionador", 4f);
			NotificationCenter.DefaultCenter().PostNotification(this,"recibirEvento",1);

		// The tag only affects the log message; other objects are still destroyed and still cost a
		// life.
		if (collisionObject.tag == "COCO") { 
			print ("COLISION LIMITE INFERIOR DEL JUEGO ");
		}
			
		}
	}

	void reabilitarColisionador(){
		HabilitadorColisionPiso = true;
	}
}
