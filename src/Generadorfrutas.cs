/*
 * Clicking spawns a copy of obj[0] here and turns off this spawner's collider through the shared
 * static Activacollider until Siluetafrutas sets it true again.
 */
using UnityEngine;

public class Generadorfrutas : MonoBehaviour {
	public GameObject[] obj;

	public static bool Activacollider;
	// Use this for initialization
	void Start () {
		Activacollider=true;
		
	}
	
	// Update is called once per frame

	void Update () 
	{
		if(!Activacollider)
		{
			this.gameObject.collider2D.enabled=false;
		}
		else
		{
			this.gameObject.collider2D.enabled=true;
		}
	}
	
	void OnMouseDown() 
	{
		Generar();
	}
	
	void Generar() 
	{		
		Activacollider=false;	
		Instantiate (obj[0], transform.position, Quaternion.identity);
	}
}
