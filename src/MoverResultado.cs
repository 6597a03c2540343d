/*
 * Lets the player drag an answer piece with the mouse, and moves it when CuadroResultado asks. A
 * mouse press makes it follow the cursor each frame until detenerTodo stops it. The ActivaposFinal
 * and ActivaposInicial flags move it once to the snap or start position, then clear.
 */
using UnityEngine;

public class MoverResultado : MonoBehaviour {
	
	Vector3 mousePosition;
    Vector3 mousePositionUpdate;
	
	public bool habilitadorMouse; 
	public bool ActivaposFinal;
    public bool ActivaposInicial;

    public  int tipoRespuesta;

	public Vector3 posicionfinal ;
    public Vector3 posicioninicial ;

    public bool detener = true;
	
	// Use this for initialization
	void Start () {
		
        // Captured once, used when a wrong answer sends the piece back.
        posicioninicial= new Vector3 (transform.position.x,transform.position.y,transform.position.z);  
	}
	
	// Update is called once per frame
	void Update () {
		
        if(ActivaposFinal)
        {   
            transform.position= posicionfinal;
            ActivaposFinal=false;    
        }

        if(ActivaposInicial)
        {
            transform.position = posicioninicial;
            ActivaposInicial=false;
        }
        activarMouse();
	}
	
	void OnMouseDown()
    {
        habilitadorMouse = true;
        
    }
	
    void activarMouse()
    {
        if(habilitadorMouse)
        {
            mousePosition = Input.mousePosition;
            mousePosition = Camera.main.ScreenToWorldPoint(mousePosition);
            // Keeps the piece's own z, so only x and y follow the cursor.
            transform.position = new Vector3 (mousePosition.x,mousePosition.y,transform.position.z);
        }
    }
    public void detenerTodo()
    {
        detener = false;
        habilitadorMouse = false;       
    }
}
