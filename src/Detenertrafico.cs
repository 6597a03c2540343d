using UnityEngine;

public class Detenertrafico : MonoBehaviour {
	public GameObject bloque1p1;
	public GameObject bloque2p2;
	public GameObject detener2;

	// Use this for initialization
	void Start () {
	
	}//Start
	
	// Update is called once per frame
	void Update () {
	
	}//Update
	
	/// <summary>
	/// Blocks traffic on entry; on exit also clears bloque2p2, which detenertrafico2 controls.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {		
		bloque1p1.SetActive (true);
		detener2.SetActive (true);

	}//OnTriggerEnter2D

	void OnTriggerExit2D(Collider2D other) {		
		bloque1p1.SetActive (false);
		bloque2p2.SetActive(false);
		detener2.SetActive (false);
		
	}//OnTriggerExit2D
}//Detenertrafico
