/*
 * Enlarges a button by 0.2 on x and y while it is hovered or pressed, and restores the scale
 * captured in Start. For example, (1, 1, 1) becomes (1.2, 1.2, 1). OnMouseOver runs on every
 * hovered frame, so a button released under the pointer grows again on the next frame.
 */
using UnityEngine;

public class EfectoBotonRR : MonoBehaviour {

		Vector3 scalaBotonGrande;
		Vector3 scalaBotonNormal;

	// Use this for initialization
	void Start () {

		scalaBotonGrande = new Vector3(transform.localScale.x + 0.2f, transform.localScale.y +0.2f, transform.localScale.z);
		scalaBotonNormal = new Vector3(transform.localScale.x , transform.localScale.y , transform.localScale.z);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown ()
	{
		transform.localScale = scalaBotonGrande;
	}
	
	void OnMouseUp ()
	{
		transform.localScale = scalaBotonNormal;
	}

	void OnMouseOver ()
	{
		transform.localScale = scalaBotonGrande;
	}

	void OnMouseExit ()
	{
		transform.localScale = scalaBotonNormal;
	}

}
