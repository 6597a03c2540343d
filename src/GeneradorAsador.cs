/*
 * Spawns one copy of objetoGenerar[0] at its own position during any Update in which
 * ActivarGenerar is true.
 */
using UnityEngine;

public class GeneradorAsador : MonoBehaviour {
	
	public GameObject[] objetoGenerar;
	public bool ActivarGenerar = true;
	
	// Use this for initialization
	void Start () {
		
		NotificationCenter.DefaultCenter().AddObserver(this, "ReactivarGenerador");
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(ActivarGenerar)
		{
			
		Generar();
		// Cleared right after spawning, so each request yields one object. A "ReactivarGenerador"
		// notification with 1 sets it again; other values are ignored.
		ActivarGenerar = false;
		}
	}
	
	void Generar()
	{
		
		Instantiate(objetoGenerar[0],transform.position, Quaternion.identity);
		
	}
	
	public void ReactivarGenerador (Notification notification)
	{
		int valor = (int)notification.data;
		
		if(valor == 1)
		{		
		 ActivarGenerar = true;
		}
		
	}
	
	
}
