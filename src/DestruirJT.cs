/*
 * Destroys every object that physically collides with this one.
 */
using UnityEngine;

public class DestruirJT : MonoBehaviour {

	void OnCollisionEnter2D(Collision2D coll){
		
		Destroy(coll.gameObject);
	}
}
