using UnityEngine;

/// <summary>
/// A slot that takes a falling answer tile and keeps it only when its answer type matches
/// RespuestaComparar.
/// </summary>
public class CuadroResultadoTetris : MonoBehaviour {
	
	
	public  AudioClip[] sound;
	public AudioClip item;
	
	private GameObject objClonado1;
	
	private MoverResultadoTetris TomarMoverObjetoScript;
	
	public int RespuestaComparar;

    //me indica en que linea del juego estoy (depende de la posicion del cuadro, contandolos de arriba hacia abajo)
	public int EnquelineaEstoy; 
	
	private Vector3 Miposicion;
	private Vector3 posicioninicial;
	public bool habilitar = true;
	
	void Start () {

	}
	
	void Update () {
		
		// Saves this frame's position; the matching tile is sent there.
		Miposicion = new Vector3(transform.position.x, transform.position.y, transform.position.z);
	}
	
	void OnTriggerEnter2D(Collider2D other) 
	{
		// Only the first tile to arrive while the slot is open is stopped. If another collider
		// enters first, the lines after this use a stale or null script reference.
		if (habilitar == true) 
		{
			TomarMoverObjetoScript = other.GetComponent<MoverResultadoTetris>();
			
			TomarMoverObjetoScript.detenerTodo();
			
			habilitar = false;
		}
		
		
		if (TomarMoverObjetoScript.tipoRespuesta == RespuestaComparar)
		{
			
			// Turns off both colliders and makes the tile kinematic so it stays attached to the
			// slot and sets off no more triggers.
			gameObject.collider2D.enabled = false;
			other.transform.parent = gameObject.transform;
			other.gameObject.collider2D.enabled = false;
			other.gameObject.rigidbody2D.isKinematic = true;
			TomarMoverObjetoScript.posicionfinal = Miposicion;
			TomarMoverObjetoScript.ActivaposFinal = true;
			EnviaNotificacion();
			// The whole slot group is destroyed 0.2 s later, giving the tile time to move to its
			// final position.
			Destroy(transform.parent.gameObject, .2f);
			
			NotificationCenter.DefaultCenter().PostNotification(this ,"sound", 1);
			NotificationCenter.DefaultCenter().PostNotification(this ,"IncrementarPuntos", 10);
		}
		else
		{
			Debug.Log("INCORRECTO");
			//tiene que retornar a la misma posicion que estaba antes de colisionar
			TomarMoverObjetoScript.ActivaposInicial = true;			
			other.transform.position = gameObject.transform.position;
			Camera.main.audio.Play();
			Destroy(other.gameObject);			
			habilitar=true;
		}
	}
    private void EnviaNotificacion()
    {
        // Only lines 1 to 3 post a notification; any other value posts nothing.
        switch(EnquelineaEstoy)
        {
            case 1: //se esta en la posicion 1
                NotificationCenter.DefaultCenter().PostNotification(this, "DesactivaLineacompletada", Notificaciones.EstoyEnlinea.Uno); //ordena destruir el gameobject de cuadro linea 01 
                break;
            case 2: //se esta en la posicion 2
                NotificationCenter.DefaultCenter().PostNotification(this, "DesactivaLineacompletada", Notificaciones.EstoyEnlinea.Dos);
                break;
            case 3: //se esta en la posicion 3
                NotificationCenter.DefaultCenter().PostNotification(this, "DesactivaLineacompletada", Notificaciones.EstoyEnlinea.Tres);
                break;
        }
       
    }
}
