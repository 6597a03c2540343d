/*
 * On click, swaps this button's sprite for its "icon" child and loads the scene named in
 * NombreScenaJuego; releasing restores the sprite.
 */
using UnityEngine;

public class ClickIraJuego : MonoBehaviour {

	public string NombreScenaJuego;

	private GameObject ICon;

	void Start () {
	
	}

	void Update () {
	
	}
	void OnMouseDown()
	{
		ICon   = transform.Find("icon").gameObject;
		gameObject.renderer.enabled = false;
		ICon.SetActive(true);
		Application.LoadLevel(NombreScenaJuego);
	}
	void OnMouseUp()
	{
		gameObject.renderer.enabled = true;
		ICon.SetActive(false);
	}
}
