/*
 * Acts as a drop box that checks a dragged MoverResultado piece on trigger entry. The first piece
 * stops being dragged and is held. A matching tipoRespuesta snaps it into the box, parents it,
 * disables both colliders, and posts +10 points and the row number. A mismatch posts -5, sends the
 * piece back to its start and re-enables the box.
 */
using UnityEngine;

public class CuadroResultado : MonoBehaviour {
	
	private GameObject objClonado1;
    private MoverResultado TomarMoverObjetoScript;
    
    private MoverResultado cupcakeColisionScript;

    public int RespuestaComparar;
    public int EnquelineaEstoy;

    Vector3 Miposicion;

    public bool habilitar=true;

    
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        
        // Cached each frame so a correct piece snaps to where the box is now.
        Miposicion= new Vector3 (transform.position.x,transform.position.y,transform.position.z);    
	}
	
	void OnTriggerEnter2D(Collider2D other)
    {
        // Only the first piece is captured, and while disabled, later triggers are checked against
        // that stored piece.
        if(habilitar)
        {        
           TomarMoverObjetoScript = other.GetComponent<MoverResultado>();
           TomarMoverObjetoScript.detenerTodo();   
        habilitar=false;
        }

        
        if(TomarMoverObjetoScript.tipoRespuesta == RespuestaComparar)
        {
            //Cuando Acierte
            
            gameObject.collider2D.enabled=false;           
            transform.position = new Vector3(transform.position.x,transform.position.y,0.1f);
            other.transform.parent = gameObject.transform;
            
            other.gameObject.collider2D.enabled=false;
            
            other.gameObject.rigidbody2D.isKinematic=true;
            
            // Handed over through flags that MoverResultado applies in its next Update.
            TomarMoverObjetoScript.posicionfinal=Miposicion;
            TomarMoverObjetoScript.ActivaposFinal=true;

            EnviaNotificacion();
            NotificationCenter.DefaultCenter().PostNotification (this, "IncrementaPuntos", 10);
        }else{

            //cuando Falle
            NotificationCenter.DefaultCenter().PostNotification (this, "IncrementaPuntos",-5);
            TomarMoverObjetoScript.ActivaposInicial=true;
            habilitar=true;
        }
	}

/// <summary>
/// Maps EnquelineaEstoy 1-3 to the row number, and other values post nothing.
/// </summary>
void EnviaNotificacion(){
switch (EnquelineaEstoy)
{
  case 1:  
    NotificationCenter.DefaultCenter().PostNotification (this, "DesactivaLineacompletada", 1);
    break;
  case 2: 
    NotificationCenter.DefaultCenter().PostNotification (this, "DesactivaLineacompletada", 2);
    break;
  case 3:
    NotificationCenter.DefaultCenter().PostNotification (this, "DesactivaLineacompletada", 3);
    break;
}
}

}
