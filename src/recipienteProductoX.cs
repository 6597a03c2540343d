using UnityEngine;

/// <summary>
/// Container that accepts products whose tag equals categoriaRecipiente and reports progress to
/// CGsuperTutifri.
/// </summary>
public class recipienteProductoX : MonoBehaviour {

	//relacion con categoria de los producto si es la misma entonces lo almaceno en el recipiente 
	public string categoriaRecipiente;   
	//critetio de completado para habilitar el paso del nivel 
	public int cantidadProductosAAlmacenar; 
	//obtener realacion con cantidad productos actuales almacenados 
	private int cantidadProductosAlmacenadosActuales ;
	//obetener el objeto que colisiona. 
	public moverProducto objetoQueColisiono; 
	//clip de sonido correcto, incorrecto. 
	public AudioClip[] sonidosContenedorProducto;
	//conexion con la barra indicadora 
	public GameObject barraIndicadora; 
	private indicatorProgressBar barraIndicadoraScript; 


	//desactivador de incremento de productos recolectados
	//para cuando ya se lleno una matriz para que no siga contando 
	private bool desactivadorContadorProductos = true;
	// Use this for initialization
	void Start ()
	{

		barraIndicadoraScript = barraIndicadora.GetComponent<indicatorProgressBar> (); 
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnTriggerEnter2D (Collider2D objetoColisionador) {
		objetoQueColisiono = objetoColisionador.GetComponent<moverProducto> (); 
		// The match uses the collider's tag, not the categoriaProducto field.
		if (objetoColisionador.tag == categoriaRecipiente) { 

			audio.clip = sonidosContenedorProducto [1]; 
			audio.Play ();

			// After the container is full, right products still play the sound but no longer
			// score.
			if (desactivadorContadorProductos == true) {
				NotificationCenter.DefaultCenter().PostNotification(this, "GestorDeEventos", 1); 
				cantidadProductosAlmacenadosActuales+=1;
				barraIndicadoraScript.activarParte();
			}

		
		}
		else {
			print ("PRODUCTO ERRONEO");
			// Wrong products always report, even when the container is already full.
			NotificationCenter.DefaultCenter().PostNotification(this, "GestorDeEventos", 4); 
			audio.clip = sonidosContenedorProducto [0]; 
			audio.Play ();

		}
		if (desactivadorContadorProductos == true) { //la bariable se tiene para controlar la paleta que no 
			//inicialmente vana a ser llenas y si alcanza el umral se bloque
			if (cantidadProductosAlmacenadosActuales >= cantidadProductosAAlmacenar) {
				desactivadorContadorProductos = false; 
				NotificationCenter.DefaultCenter().PostNotification(this, "GestorDeEventos", 3); 

			}
			
			
		}
		// Any product entering is consumed, right or wrong.
		Destroy (objetoColisionador.gameObject);
	}
	   
}
