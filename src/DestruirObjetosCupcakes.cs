using UnityEngine;

public class DestruirObjetosCupcakes : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Destroys any 2D collider that enters this trigger, with no tag check.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) 
	{
		Destroy(other.gameObject);
	
	
	
	}
}
