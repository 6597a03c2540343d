/*
 * Loads the scene named in Scena when this object is clicked.
 */
using UnityEngine;

public class Irmenututo : MonoBehaviour {
    
	public string Scena;
    void OnMouseDown () {
        Application.LoadLevel(Scena);
    }
}
