/*
 * Moves the worm's parent down each frame at a static speed that starts at 0.2, the same as the
 * question blocks; bloquePregunta.setvelocidad copies its speed here so both stay in step.
 */
using UnityEngine;

public class controlAnimacionesGusano : MonoBehaviour {
	
	public GameObject gusanito;
	private Animator animacionGusano;
	public static float velocidad ;
	public bool moverse = true;
	

	void Start () {
		velocidad = 0.2f;
		animacionGusano = gusanito.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {	
		if(moverse)
		{
		Vector3 dir= new Vector3(0,-1,0);
		this.transform.parent.transform.Translate(dir*velocidad*Time.deltaTime );
		}

	}

	private void volverAposicionQuieto()
	{
		print ("PARAMOS LA ANIMACION DEL GUSANO");
		animacionGusano.SetBool("saltarGusano", false);
	}
}
