/*
 * Drives the coconut mechanism's Animator through three bools. Each public method sets exactly one
 * of "abrir", "cerrar" and "terminar" to true and clears the other two, so only one state request
 * is active at a time.
 */
using UnityEngine;

public class cerrarMecanismosCoco : MonoBehaviour {
	public GameObject mecanismoCaidaCocos;
	Animator animacionSistemaCaidaCocos;
	public AnimationClip MecanismoCaerCoco;

	// Use this for initialization
	void Start () {
		animacionSistemaCaidaCocos = mecanismoCaidaCocos.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void cerrarMecanismo(){
		animacionSistemaCaidaCocos.SetBool("abrir",false);
		animacionSistemaCaidaCocos.SetBool("cerrar",true);
		animacionSistemaCaidaCocos.SetBool("terminar",false);
	}

	public void terminarMecanismo(){
		animacionSistemaCaidaCocos.SetBool("abrir",false);
		animacionSistemaCaidaCocos.SetBool("cerrar",false);
		animacionSistemaCaidaCocos.SetBool("terminar",true);
	}
}
