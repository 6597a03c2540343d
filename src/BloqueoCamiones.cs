/*
 * Turns the barrier object back on whenever any 2D collider leaves this object's trigger.
 */
using UnityEngine;

public class BloqueoCamiones : MonoBehaviour {

	public GameObject barrera;

	void OnTriggerExit2D(Collider2D other)
	{
		barrera.SetActive (true);
	}
}
