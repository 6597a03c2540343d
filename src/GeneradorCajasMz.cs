using UnityEngine;

public class GeneradorCajasMz : MonoBehaviour {

	public GameObject[] obj;
	public bool iniciar;
	public GameObject Stopcaja;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The flag is cleared right after spawning, so each true value set from outside yields
		// exactly one box.
		if (iniciar) {

			Generar();
			iniciar = false;
		
		
		}
	
	}

	void Generar()
	{
		// Only the first prefab in obj is ever used; obj must hold at least one entry.
		Instantiate(obj[0],transform.position,Quaternion.identity);
		Stopcaja.SetActive(true);
		}
}
