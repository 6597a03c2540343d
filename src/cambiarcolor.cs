using UnityEngine;

public class cambiarcolor : MonoBehaviour {

	public AudioClip audioButtonScene;

	// Use this for initialization
	void Start () 
	{
		
	}

	// Update is called once per frame
	void Update () 
	{

	}
	void OnMouseDown()
	{

		// Marks the clicked object blue and records its name for ControlScene1 to read.
		audio.PlayOneShot(audioButtonScene);
		this.renderer.material.color = Color.blue;
		ControlScene1.ObjectSelected = this.name;

	}
}
