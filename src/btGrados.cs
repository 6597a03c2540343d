/*
 * On click, rotates the saw by the angle and direction set in the inspector, then posts code 5 so
 * CGRotaRota uses up a try. It also grows the button by 0.1 on hover.
 */
using UnityEngine;

public class btGrados : MonoBehaviour {

		public GameObject _Sierra;
		public float valorAngulo;
		girarSierra rotarAngulo; 
		public string direccionRotacion;



	// Use this for initialization
	void Start () {
		rotarAngulo = _Sierra.GetComponent<girarSierra>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown() { 
		rotarAngulo.añadirAngulo(valorAngulo,direccionRotacion);


		NotificationCenter.DefaultCenter().PostNotification(this,"recibirEvento",5);

	}


	void OnMouseEnter() { 
		// The scale change is relative, so every enter must be matched by an exit to return the
		// button to its original size.
		transform.localScale += new Vector3(0.1f, 0.1f, 0f);
	}

	void OnMouseExit() { 
		transform.localScale -= new Vector3(0.1f, 0.1f, 0f);
	}
}
