using UnityEngine;

public class controlColisionSierra : MonoBehaviour {

		Vector2 fuerzaCoco;
		public static bool habilitadorCollisionSierra = true; 
		visualizadorCoco cocoTemporal;
		public AudioClip[] sonidosSierra; //sonido de colision coco sierra

		// Use this for initialization
		void Start() {
		}
	
		// Update is called once per frame
		void Update() {
		}

		/// <summary>
		/// A saw hit costs a life, and the parent is removed after one second so the split pieces
		/// can still be seen.
		/// </summary>
		void OnTriggerEnter2D(Collider2D collisionObject) {
				if (habilitadorCollisionSierra) {
						// Any collider with a parent triggers this, not only ones tagged COCO.
						DestroyObject(collisionObject.transform.parent.gameObject, 1f);

						habilitadorCollisionSierra = false; 
						// Another saw hit is ignored for 4 seconds; activarGeneradorCocos may turn
						// it back on sooner.
						Invoke("reabilitarColisionador", 4f); 
						audio.clip = sonidosSierra [0]; 

						audio.Play();
						NotificationCenter.DefaultCenter().PostNotification(this, "recibirEvento", 1);


						if (collisionObject.tag == "COCO") 
						{
								// For a COCO the whole coconut, cocos[0], is hidden, and pieces 2
								// and 3 are moved to its spot, shown and pushed by (25.5, 25.5);
								// cocos needs at least four entries.
								cocoTemporal = collisionObject.GetComponent<visualizadorCoco> (); 

								cocoTemporal.cocos [0].SetActive (false);  

								cocoTemporal.cocos [2].transform.position = cocoTemporal.cocos [0].transform.position;
								cocoTemporal.cocos [3].transform.position = cocoTemporal.cocos [0].transform.position;
								cocoTemporal.cocos [2].SetActive (true);  
								cocoTemporal.cocos [3].SetActive (true);  
								fuerzaCoco = new Vector2 (25.5f, 25.5f);
								cocoTemporal.cocos [2].rigidbody2D.AddForce (fuerzaCoco); 
								cocoTemporal.cocos [3].rigidbody2D.AddForce (fuerzaCoco); 
						} 
				}
		}
    
		void reabilitarColisionador() {
				habilitadorCollisionSierra = true;
		}
}
