/*
 * Score bubble: writes a score into this object's TextMesh, and removes the whole bubble by
 * destroying its parent object.
 */
using UnityEngine;

public class eliminarBurbujaPuntaje : MonoBehaviour {
	private TextMesh puntos;
	void Start () {
	
	}

	void Update () {
	
	}

	public void actualizarPuntaje(int puntaje)
	{
		puntos = gameObject.GetComponent<TextMesh>();
		puntos.text = puntaje.ToString();
		Debug.Log("puntaje");
	}

	public void destruirBurbujaPuntaje()
	{
		Destroy(transform.parent.gameObject);
	}
}
