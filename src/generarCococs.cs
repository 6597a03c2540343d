/*
 * Spawns coconut prefabs at z = -6.6. generarCoco spawns at this object's x and y, and a click
 * spawns at y = 5.5 with a random x between -0.8 and 0.67.
 */
using UnityEngine;

public class generarCococs : MonoBehaviour {


    public GameObject prefabCoco;

    bool habilitadorGeneracion = true;

	void Awake () {
	
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void generarCoco()
    {
        Instantiate(prefabCoco, new Vector3(transform.position.x, transform.position.y, -6.6f), Quaternion.identity);
    }

    void OnMouseDown()
    {
        Instantiate(prefabCoco, new Vector3(Random.Range(-0.8f, 0.67f), 5.5f, -6.6f), Quaternion.identity);
    }
}
