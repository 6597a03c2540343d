/*
 * Enlarges any 2D collider's object by (1.1, 1.5) on entering this trigger and subtracts the same
 * on exit, restoring its scale.
 */
using UnityEngine;

public class ScalarObjetosmenu : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other)
	{
		other.gameObject.transform.localScale += new Vector3(1.1f,1.5f,0);
	}
	void OnTriggerExit2D(Collider2D other)
	{
		other.gameObject.transform.localScale += new Vector3(-1.1f,-1.5f,0);
	}
}
