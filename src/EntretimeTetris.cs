using UnityEngine;

public class EntretimeTetris : MonoBehaviour {

	public GameObject next_level;
	public GameObject Nivel;
	public GameObject generador;
	public GameObject destructor;
	
	private Animator anim;
	
	private bool activar;
	private float seg = 3.1f;

	// Use this for initialization

	
	void Start () {
		// Starts with the generator off and the destructor on; NextLevel turns them the other way.
		animacionlevel();
		destructor.SetActive(true); 
		generador.SetActive(false);
		NotificationCenter.DefaultCenter().AddObserver(this, "tiempolimitado");
	}
	

	//Call to next level
	void NextLevel() {
		Debug.Log("activando funcion de nivel");
		next_level.SetActive(false);  
		Nivel.SetActive(true);
		generador.SetActive(true);
		destructor.SetActive(false);
	}
	
	//Next level animation
	void animacionlevel() {
		Debug.Log("activando anim");
	}

    public void tiempolimitado(Notification notificacion) // rescata lo enviado desde el NOTIFICADOR (de la clase NOTIFICACION)
    {
        // Throws if the data sent with the notification is not a boxed int.
        int s = (int)notificacion.data; // convierte el dato enviado desde la notificacion, en tipo entero s
        Debug.Log("ACTIVE ENTRETIEMPO");
    }




}
