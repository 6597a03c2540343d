using UnityEngine;

public class DestruirItems : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Removes any object entering this trigger, such as a served cup, and lets the dispenser take
	/// a click again.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		Destroy(other.gameObject);
		CtrlGeneralcomidasrapidas.habilitarclick = true;
		}
}
