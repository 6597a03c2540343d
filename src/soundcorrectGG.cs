using UnityEngine;

public class soundcorrectGG : MonoBehaviour {

	void Start () {
		// Plays this object's AudioSource each time a "sound" notification is posted, for example
		// by zonawinZENRATIA when a sheep is penned.
		NotificationCenter.DefaultCenter().AddObserver(this,"sound");
	}

	public void sound(Notification notificacion)
	{
		audio.Play ();
	}
}
