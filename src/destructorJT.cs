/*
 * Destroys every object whose 2D collider hits this one.
 */
using UnityEngine;

public class destructorJT : MonoBehaviour
{
	public GameObject destructor;
	
	void Start ()
	{

		
	}
	
	void Update ()
	{	
		
	}

	
	void OnCollisionEnter2D(Collision2D coll)
	{
		Destroy(coll.gameObject);
		
		
	}
}
