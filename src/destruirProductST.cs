/*
 * Destroys every object that enters this trigger collider.
 */
using UnityEngine;

public class destruirProductST : MonoBehaviour
{

	void OnTriggerEnter2D(Collider2D other) {

			Destroy (other.gameObject);

	}


}
