/*
 * Checks whether the pointer is close enough to the generated number when the button is released.
 * A hit within 0.1 restarts the round, plays clip 0 and adds score. A miss plays clip 1 and hides
 * one heart. On the third miss the counter resets and "elTiempoSeTermino" is posted.
 */
using UnityEngine;

public class BotonRegla : MonoBehaviour {

	
	public GameObject _generadorNumero;
	public GameObject _moverPuntero;
	
	private generarNumeroRegla _generadorNumeroScript;
	private moverPuntero _posicionPunteroScript;
	public GameObject[] MenuCorazones;
	private int punteroCorazones;
	public  AudioClip[] clips;
	

	// Use this for initialization
	void Start () {
		// Both linked objects must carry these components, or every click fails.
		_generadorNumeroScript = _generadorNumero.GetComponent<generarNumeroRegla>();
		_posicionPunteroScript = _moverPuntero.GetComponent<moverPuntero>();
	}
	
	void OnMouseDown(){
		transform.localScale = new Vector3(0.8f,0.8f,0); 
	
		

	}
	
	void OnMouseUp(){
		transform.localScale = new Vector3(0.9f,0.9f,0); 
		print ("entre a clic");

		
		// With a generated 0.5 and the pointer at 0.45, the window is 0.35 to 0.55, so this is a
		// hit. A pointer at 0.65 is a miss.
		if(_generadorNumeroScript.obtenerNumeroGenerado()<=(_posicionPunteroScript.obtenerPosicionPuntero()+.1) && _generadorNumeroScript.obtenerNumeroGenerado()>=(_posicionPunteroScript.obtenerPosicionPuntero()-.1)){
			print ("gane");
			_generadorNumeroScript.reiniciarJuego();
			audio.clip = clips[0];
			audio.Play();

			// Random.Range with ints excludes the maximum, so each hit adds 15 to 29 points.
			generarNumeroRegla.valorPuntaje =generarNumeroRegla.valorPuntaje+10f+Random.Range(5,20);		
			}
		else {
			audio.clip = clips[1];
			audio.Play();
			// regla me da 3 opciones de error, cuando ya esta en la tercera me dice que el tiempo se acabo dependiendo de las fallas 
			punteroCorazones+=1; 
			// The counter is raised first, so misses one to three hide hearts 0, 1 and 2.
			// MenuCorazones needs at least three entries.
			MenuCorazones[punteroCorazones-1].SetActive(false);
			print ("VALOR PUNTERO CORAZONES "+punteroCorazones); 
			if(punteroCorazones>2){

				punteroCorazones=0; 
				NotificationCenter.DefaultCenter().PostNotification(this, "elTiempoSeTermino"); 


			}
			
		}
		
		
	}

	void  OnMouseEnter(){
		print ("test boton"); 
		transform.localScale = new Vector3(0.8f,0.8f,0); 
	}

	void  OnMouseExit(){
		print ("test boton"); 
		transform.localScale = new Vector3(0.9f,0.9f,0);
	}
	
	
}
