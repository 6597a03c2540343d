/*
 * Plays a sound and posts code 7 when anything enters the bamboo trigger. A static flag, shared by
 * every instance, then blocks further hits for four seconds.
 */
using UnityEngine;

public class colisionBambus : MonoBehaviour {

		/// <summary>
		/// CGRotaRota sets this true when it starts.
		/// </summary>
		public static bool HabilitadorColisionBambu = true; 

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D (Collider2D collisionObject)
	{
		if (HabilitadorColisionBambu) {
			 
			HabilitadorColisionBambu=false;
			Invoke("reabilitarColisionador",4f);
			audio.Play();
			NotificationCenter.DefaultCenter().PostNotification(this,"recibirEvento",7);

		}
	} 

	void reabilitarColisionador(){
		HabilitadorColisionBambu = true;
	}

}
