/*
 * Hides its own GameObject when desactivarmeChulitoyX is called.
 */
using UnityEngine;

public class desactivarChulitoyX : MonoBehaviour {

	void Start () {

	}
	
	void Update () {
	
	}

	public void desactivarmeChulitoyX()
	{
		gameObject.SetActive(false);
	}
}
