using UnityEngine;

public class colisionHuegoSierra : MonoBehaviour {

		public GameObject cocoObjeto;//esta variable tiene la finalidad de guardar el objeto maestro
		//asi despues puedo elimninarla con el destroy
		public static bool habilitadorCollision = true; 
	// Use this for initialization
	void Start () {
		NotificationCenter.DefaultCenter().AddObserver(this, "eliminarCocoColision");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Static flag: one coconut is counted per try, until cargarNivel or resetearJuego sets it back
	/// to true.
	/// </summary>
	void OnTriggerEnter2D (Collider2D collisionObject)
	{
		if (habilitadorCollision && collisionObject.tag =="COCO") {
			
			cocoObjeto = collisionObject.gameObject; 
			habilitadorCollision = false; 
			audio.Play();
			NotificationCenter.DefaultCenter().PostNotification(this,"recibirEvento",2);
		}
	} 

	/// <summary>
	/// Called when the second timer runs out, to remove the coconut that passed the hole.
	/// </summary>
	void eliminarCocoColision(Notification notification)
	{   
		DestroyObject (cocoObjeto); 
	
	}
}
