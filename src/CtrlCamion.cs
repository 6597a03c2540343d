/*
 * Pushes its rigidbody rightward every frame and counts the objects tagged Respawn that it hits.
 * Each such object is destroyed, the local count is shown on marcador, and one unit is posted to
 * the GestorDeEventosMaiz channel.
 */
using UnityEngine;

public class CtrlCamion : MonoBehaviour {

	//velocidad = 3.2//
	// Use this for initialization
	int cont1;
	public TextMesh marcador;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		mover();
		MarcadorMaiz();
	}

	public void mover(){
		// Only the horizontal speed is forced; the current vertical velocity is kept, so gravity
		// and collisions still act vertically.
		rigidbody2D.velocity = new Vector2 (3.2f,rigidbody2D.velocity.y);
	}

	void OnCollisionEnter2D(Collision2D coll){
		
		if (coll.gameObject.tag == "Respawn") {
			Destroy(coll.gameObject);
			cont1 = cont1 + 1 ;

			// The payload 1 is an int because the listener unboxes it as one.
			NotificationCenter.DefaultCenter().PostNotification(this, "GestorDeEventosMaiz", 1);
		}
	}



	void MarcadorMaiz(){
		marcador.text =  "" + cont1;
	}
}
