using UnityEngine;

public class BurAnim : MonoBehaviour {
				public GameObject[] obj;
				public int DatEnviar;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


		/// <summary>
		/// Clicking a bubble spawns its burst effect at the bubble's spot, removes the bubble and
		/// then reports DatEnviar; the notification is still posted because Destroy only takes
		/// effect at the end of the frame.
		/// </summary>
		void  OnMouseDown (){
			
				Generar();

			Destroy(gameObject);


	// Send a notification using the notification center
	// The notification can hold any kind of data, in this case it is an int
	NotificationCenter.DefaultCenter().PostNotification(this,"GestorDeEventosBurbujas",DatEnviar);

		
		}
	/// <summary>
	/// Only obj[0] is used, so the array needs at least one element.
	/// </summary>
	void Generar(){
		Instantiate (obj[0], transform.position, Quaternion.identity);
	
	}
	
}
