/*
 * Menu item that loads the scene named in nombreDelJuego on click and grows by 0.1 in x and y
 * while hovered.
 */
using UnityEngine;

public class cargarJuegoMJ : MonoBehaviour {

	public string nombreDelJuego;
	private float escalaX;
	private float escalaY;
	private float escalaZ;

	void Start () {
		escalaX= gameObject.transform.localScale.x;
		escalaY= gameObject.transform.localScale.y;
		escalaZ= gameObject.transform.localScale.z;

	}
	
	void Update () {
	
	}
	void OnMouseDown()
	{
		Application.LoadLevel (nombreDelJuego);
	}
	void OnMouseUp()
	{
	
	}
	void OnMouseOver()
	{
		// Built from the scale saved in Start, so repeated hover frames don't add up.
		transform.localScale = new Vector3(escalaX+0.1f,escalaY+0.1f,escalaZ);
	}
	void OnMouseExit()
	{
		transform.localScale = new Vector3(escalaX,escalaY,escalaZ);
	}
}
