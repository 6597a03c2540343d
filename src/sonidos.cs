/*
 * Sound toggle: plays this object's audio at start. Each click either pauses it and shows the mute
 * image, or resumes it and hides the image. Here mute being true means the audio is playing.
 */
using UnityEngine;

public class sonidos : MonoBehaviour {
	public GameObject volup;
	public GameObject volmute;

	bool mute=true;

	bool verificarclick = true;

	void Start () {
		audio.Play ();
	}

	void Update () {

	}

	void OnMouseDown()
	{
		verificarclick = false;

		mute=!mute;
		if (!mute) {
			audio.Pause();
			volmute.SetActive(true);
		}

		if (mute) {
			audio.Play();
			volmute.SetActive(false);
			verificarclick = true;
		}
	}

	void OnMouseOver()
	{
		if(verificarclick)
		{	
		}
	}
	void OnMouseExit()
	{
		if (verificarclick) {
		}
	}
}
