/*
 * Holds the Animator of the burnt-meat object, falling back to this object's own Animator, and
 * terminaranimquemada sets its Quemad flag to true.
 */
using UnityEngine;

public class Ircarnequemada : MonoBehaviour
{
	//animaciones
	public GameObject animaquemada;
	private Animator animatorQ;

	void Awake ()
	{
		//animaciones

		animatorQ = animaquemada.GetComponent<Animator> ();
		if (animatorQ == null) {
			animatorQ = GetComponent<Animator> ();
		}
		
	}

	void Start ()
	{
		
	}

	void Update ()
	{

	}

	public void terminaranimquemada ()
	{
		animatorQ.SetBool("Quemad", true);
	}
}
