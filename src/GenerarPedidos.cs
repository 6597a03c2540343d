/*
 * Spawns the order prefab selected by Numeropedido as a child at this position; DestruirHijos
 * removes one object found by the Respawn tag.
 */
using UnityEngine;

public class GenerarPedidos : MonoBehaviour {

	public GameObject[] Pedidos;	
	public int  Numeropedido;

	private GameObject objClonado;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	public void Generar() 
	{
		
	// Numeropedido must be a valid index into Pedidos.
	objClonado= (GameObject)Instantiate (Pedidos[Numeropedido].gameObject, transform.position, Quaternion.identity);		

		
	objClonado.transform.parent= this.gameObject.transform;

	}
	
	
	public void DestruirHijos()
	{
		Destroy(GameObject.FindWithTag("Respawn")); 
	}
}
