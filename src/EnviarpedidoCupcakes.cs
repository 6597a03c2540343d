using UnityEngine;

public class EnviarpedidoCupcakes : MonoBehaviour 
{
	public GameObject Fondoboton;
		/* bollean para activar al presionar encender en reactivarpedido*/
	public static bool reactivacupcakes = false;
	private int contador1,contador2,PosMatrizCaja,nombrecupcake,cont; // contadores internos
	
	public AudioClip Sonidocupcakes;
	
	/* Arrays que contienen los niveles */
	private int[] Nivel1={2,2,1,2,4};
	private int[] Nivel2={2,2,3,5,4};
		/* pedido 2*/
	private int[] Nivel3={3,1,1,4,4};
	private int[] Nivel4={3,3,3,1,6};
	private int[] Nivel5={3,3,5,4,6};
		/* pedido 3*/
	private int[] Nivel6={4,2,4,5,6};
	private int[] Nivel7={1,5,1,4,6};
	private int[] Nivel8={2,6,2,1,8};
		// pedido 4
	private int[] Nivel9={4,4,5,2,8};
	private int[] Nivel10={5,3,4,3,8};
	private int[] Nivel11={7,1,2,4,8};
	private int[] Nivel12={6,2,1,5,8};
	private int[] NivelGral = new int[5]; /* array que contendra un nivel */
	/// <summary>
	/// Eight slots cover the largest box. Smaller boxes use only the first 4 or 6.
	/// </summary>
	private int[] MatrizUsuarioC1 = new int[8]; // matriz resibida del cupcake

	
	void Start ()
	{
		AsignaArrayNiveles(); // metodo

		/* inicalizamos las variables en cero*/
		contador1 = 0;
		contador2 = 0;

		
		/* añadimos los observers */
		NotificationCenter.DefaultCenter().AddObserver(this, "EventosCaja");
	    NotificationCenter.DefaultCenter().AddObserver(this, "ObtenerPosicionMatrizCaja");

	}
	
	/* ciclo principal del script */
	void Update () 
	{
		// Writes the last received cupcake into the current slot every frame. A slot therefore
		// follows the latest EventosCaja value until ObtenerPosicionMatrizCaja moves the position.
		asignacionMatriz(nombrecupcake);// metodo
	}
	
	/*onmouse down*/
	void OnMouseDown ()
	{
		// The order is judged first. The reactivation post then lets the box slots accept cupcakes
		// again.
		GanaroPerder(); // metodo

		Fondoboton.renderer.enabled = false; 
		reactivacupcakes = true;// reactivamos el evento reactivar cupcakes
		
		/* llamamos al observer en la clase Activacupcakesc1 */
		NotificationCenter.DefaultCenter().PostNotification(this, "ReactivarcupcakesC1", 1);
		this.gameObject.SetActive(false); // desactivamos el objeto
	}
	
	/* metodo que asigna la matriz segun la posicion */
	void asignacionMatriz(int _nombrecupcake)
	{
		MatrizUsuarioC1[PosMatrizCaja] = _nombrecupcake; // le pasamos la matriz que recibimos de la clase cupcakes
		
		nombrecupcake = _nombrecupcake;

	}
	
	/// <summary>
	/// Zero clears the current slot at once, while any other value is written on the next Update.
	/// Every event, zero included, counts toward enabling the send button.
	/// </summary>
	public void EventosCaja (Notification notification)// metodo de evento que recibe el nombre del cupcake
	{
		
		int valor = (int)notification.data;
		
		if(valor == 0)
		{
			asignacionMatriz(0);// asignamos cero
		}
		
		else
		{
		  nombrecupcake = valor;
		}
		
		cont = cont + 1;
		
		// segun el numero del nivel actual se compara la cantidad de cupcakes,para habilitar el boton enviarpedido
		switch(ControlGeneralCupcakes.Seleccionivel)
		{
			// The send button is enabled when the count reaches the box size (4, 6 or 8), and the
			// count then restarts.
			case 0 :	if(cont == 4)
						{ 
							
							renderer.enabled = true; // habilitar enviarpedido
							Fondoboton.renderer.enabled = true;
							collider2D.enabled = true;// activa collider
							cont = 0; // limpia variable local cont 
						}
						break;
						
			case 1 :	if(cont == 4)
						{ 
							
							renderer.enabled = true; // habilitar enviarpedido
							Fondoboton.renderer.enabled = true;
							collider2D.enabled = true;// activa collider
							cont = 0;
						}
						break;
						
			case 2 :	if(cont == 4)
						{ 
							
							renderer.enabled = true; // habilitar enviarpedido
							Fondoboton.renderer.enabled = true;
							collider2D.enabled = true;
							cont = 0;
						}
						break;
						
			case 3 :	if(cont == 6)
						{ 
							renderer.enabled = true; // habilitar enviarpedido
							Fondoboton.renderer.enabled = true;
							collider2D.enabled = true;
							cont = 0;
						}
						break;
						
			case 4 :	if(cont == 6)
						{ 
							renderer.enabled = true; // habilitar enviarpedido
						    Fondoboton.renderer.enabled = true;
							collider2D.enabled = true;
							cont = 0;
						}
						break;
						
			case 5 :	if(cont == 6)
						{ 
							renderer.enabled = true; // habilitar enviarpedido
						    Fondoboton.renderer.enabled = true;
							collider2D.enabled = true;
							cont = 0;
						}
						break;
						
			case 6 :	if(cont == 6)
						{ 
							renderer.enabled = true; // habilitar enviarpedido
						    Fondoboton.renderer.enabled = true;
						    collider2D.enabled = true;
							cont = 0;
						}
						break;
						
			case 7 :	if(cont == 8)
						{ 
							renderer.enabled = true; // habilitar enviarpedido
						    Fondoboton.renderer.enabled = true;
							collider2D.enabled = true;
							cont = 0;
						}
						break;
						
			case 8 :	if(cont == 8)
						{ 
							renderer.enabled = true; // habilitar enviarpedido
						    Fondoboton.renderer.enabled = true;
							collider2D.enabled = true;
							cont = 0;
						}
						break;
						
			case 9 :	if(cont == 8)
						{ 
							renderer.enabled = true; // habilitar enviarpedido
						    Fondoboton.renderer.enabled = true;
							collider2D.enabled = true;
							cont = 0;
						}
						break;
						
			case 10 :	if(cont == 8)
						{ 
							renderer.enabled = true; // habilitar enviarpedido
						    Fondoboton.renderer.enabled = true;
							collider2D.enabled = true;
							cont = 0;
						}
						break;
						
			case 11 :	if(cont == 8)
						{ 
							renderer.enabled = true; // habilitar enviarpedido
						    Fondoboton.renderer.enabled = true;
							collider2D.enabled = true;
							cont = 0;
						}
						break;
					
			
		}// fin del switch
		
		
	}
	
	
	public void ObtenerPosicionMatrizCaja (Notification notification)// metodo observer
	{
		int valor = (int)notification.data;
		
		PosMatrizCaja = valor;
		audio.clip = Sonidocupcakes;// clip de audio
		audio.Play();// se reproduce el audio fuera de la clase audio fuerte para que se escuche en cada cupcake
		
		
	}
	
	/// <summary>
	/// Only the first NivelGral[4] slots are checked. A win needs the exact count of both kinds,
	/// and other kinds in the remaining slots don't matter. With Nivel2 {2,2,3,5,4}, slots 3,3,5,5
	/// win and 3,5,5,5 lose. Both counters are reset either way.
	/// </summary>
	public void GanaroPerder()// metodo que compara si el usuaro gano o perdio
	{
		
		for(int i=0; i < NivelGral[4]; i++)
		{
			
			if(NivelGral[2] == MatrizUsuarioC1[i])
			{
				contador1 = contador1 + 1; // contador con respecto al elemento actual
			}
			
			
			if(NivelGral[3] == MatrizUsuarioC1[i])
			{
				contador2 = contador2 + 1;// contador con respecto al segudno elemento actual
			}
		}
		
		/* comparar si los valores si los contadores coinciden con los de nivelGral*/
		if(contador1 == NivelGral[0] && contador2 == NivelGral[1])
		{
			
			/*llamamos al observer del gestorDeEventos y ganaste*/
		 NotificationCenter.DefaultCenter().PostNotification(this, "GestorDeEventos", 4);
			
		 contador2 = 0;
		 contador1 = 0;
		
		}
		
		else
		{
		 /*llamamos al observer del gestorDeEventos y perdiste*/
		 NotificationCenter.DefaultCenter().PostNotification(this, "GestorDeEventos", 5);// envia el evento de mal
			
		 contador2 = 0;
		 contador1 = 0;
			
		}
	}
	
	/// <summary>
	/// NivelGral is set to the level array itself, not a copy. A level outside 0-11 leaves
	/// NivelGral unchanged.
	/// </summary>
	private void AsignaArrayNiveles() // metodo que asigna los valores al array con un switch case
	{
		
		switch(ControlGeneralCupcakes.Seleccionivel)
		{
			
			case 0:	NivelGral = Nivel1;
				break;

			case 1:	NivelGral = Nivel2;
				break;
			
			case 2:	NivelGral = Nivel3;
				break;
			
			case 3:	NivelGral = Nivel4;
				break;
			
			case 4:	NivelGral = Nivel5;
				break;

			case 5:	NivelGral = Nivel6;
				break;

			case 6:	NivelGral = Nivel7;
				break;

			case 7:	NivelGral = Nivel8;
				break;

			case 8:	NivelGral = Nivel9;
				break;

			case 9:	NivelGral = Nivel10;
				break;

			case 10: NivelGral = Nivel11;
				break;
			
			case 11: NivelGral = Nivel12;
				break;
		
			
		}// fin del switch
		
	}// fin del metodo
	
	

}
