using UnityEngine;

/// <summary>
/// Plays this object's AudioSource whenever a "sound" notification arrives.
/// </summary>
public class correctosoundTJ : MonoBehaviour
{
	public AudioClip correcto;
	// Use this for initialization
	void Start ()
	{
		NotificationCenter.DefaultCenter().AddObserver (this,"sound");
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void sound(Notification notificacion)
	{
		// The AudioClip field is not used; the clip comes from the AudioSource itself.
		audio.Play();
	}
}
