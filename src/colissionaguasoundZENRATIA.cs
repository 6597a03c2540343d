using UnityEngine;

public class colissionaguasoundZENRATIA : MonoBehaviour
{			
	//Sonido
	public AudioClip charco;

		
	void Start ()
	{

	}
	
	void Update ()
	{

	}
	
	//Función para SONIDO DE COLISION
		void OnTriggerEnter2D (Collider2D other)
	{
			// Plays on every trigger entry, whatever the other collider's tag.
			audio.Play ();
	}
}
