using UnityEngine;

public class Sonidobarrarota : MonoBehaviour {
	
	private int referencia;
	// Use this for initialization
	void Start () {
		NotificationCenter.DefaultCenter().AddObserver(this,"activarsonido");
	}//Start
	
	/// <summary>
	/// Only data equal to 1 plays the barrier-broken sound.
	/// </summary>
	void activarsonido (Notification notificacion){
		referencia = (int)notificacion.data;
		if (referencia == 1) {
						audio.Play ();
				}//if
	}//activarsonido
	// Update is called once per frame
	void Update () {
		
	}//Update
}//clase
