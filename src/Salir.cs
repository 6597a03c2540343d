/*
 * Quits the application on click; this has no effect in the editor.
 */
using UnityEngine;

public class Salir : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}

	void OnMouseDown()
	{
		Application.Quit();
	}
}
