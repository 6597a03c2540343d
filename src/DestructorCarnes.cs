using UnityEngine;

/// <summary>
/// Kill volume. Anything that enters the trigger is destroyed, not only meat.
/// </summary>
public class DestructorCarnes : MonoBehaviour {

    //////////////////////////////////////////////////////

	void Start () {
    }
	
	void Update () {
	}
    //destruye las carnes que no has clickeado//
    void OnTriggerEnter (Collider other) {
        Destroy(other.gameObject);
      
    }
}
