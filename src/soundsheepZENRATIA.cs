/*
 * Plays this object's AudioSource as a bleat at fixed times after Start, and stops the current
 * play when a stopaudiosheep notification arrives.
 */
using UnityEngine;

public class soundsheepZENRATIA : MonoBehaviour {

	//Sonido

	public AudioClip balar;

	
	void Start () {

		NotificationCenter.DefaultCenter().AddObserver(this,"stopaudiosheep");
		Invoke ("balarsound", 1);
		Invoke ("balarsound", 12);
		Invoke ("balarsound", 22);
		// Calls fire by delay, not by the order written: at 1, 3, 8, 12 and 22 seconds, then every
		// 10 seconds from 30 to 140. Stopping does not cancel these calls.
		Invoke ("balarsound", 3);
		Invoke ("balarsound", 8);

		Invoke ("balarsound", 30);
		Invoke ("balarsound", 40);
		Invoke ("balarsound", 50);
		Invoke ("balarsound", 60);
		Invoke ("balarsound", 70);
		Invoke ("balarsound", 80);
		Invoke ("balarsound", 90);
		Invoke ("balarsound", 100);
		Invoke ("balarsound", 110);
		Invoke ("balarsound", 120);
		Invoke ("balarsound", 130);
		Invoke ("balarsound", 140);





		}
	
	void Update () {



		}
	
	void balarsound()
	{
		audio.Play ();
	}

	void stopaudiosheep(Notification notificacion)
	{
		audio.Stop ();
	}

}
