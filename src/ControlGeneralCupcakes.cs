using UnityEngine;

public class ControlGeneralCupcakes : MonoBehaviour {
	
	public GameObject bien,mal; // eventos
	public GameObject[] pedidos; // array de imagenes
	/// <summary>
	/// Static, so it keeps its value across scene reloads. siguienteNivel raises it and reloads the
	/// scene, and the scripts read it again in Start.
	/// </summary>
	public static int Seleccionivel = 0; // selector de nivel
	public GameObject Caja1,caja2,caja3,Reintentar,temporizador,letraspedido;// activar y desactivar imagenes cajas 
	public GameObject cajacerrada,empacador,bandadetenida,findeljuego;
	
	private bool var,desactivafinjuego;// booleano para les animaciones
	private float seg = 1;// tiempo
	private float seg2 = 6;// tiempo
	
	// Use this for initialization
	void Start () 
	{
	
	
		cargarnivel();// carga el nivel actual
		
		activarGenerador();// metodo activargenerador
		
		NotificationCenter.DefaultCenter().AddObserver(this, "GestorDeEventos");// escuchar el evento
		
		
	}
	
	/// <summary>
	/// Levels 0-2 use box 1, 3-6 box 2, and 7-11 box 3, so pedidos needs 12 entries. Level 12
	/// starts the end-of-game sequence, and any level above 12 shows nothing.
	/// </summary>
	void cargarnivel()
	{
		
		
		switch(Seleccionivel)// segun el valor de la variable selector de nivel 
		{
			
			
		case 0: 		
			Caja1.SetActive(true);// activa la caja 1
			pedidos[0].SetActive(true);// activa el pedido en la posicion 0 la imagen secuencia 
			break;
			
		case 1: 		
			Caja1.SetActive(true);
			pedidos[1].SetActive(true);// activa siguiente 
			break;
			
		case 2: 		
			Caja1.SetActive(true);
			pedidos[2].SetActive(true);
			break;
			
		case 3: 		
			caja2.SetActive(true);
			pedidos[3].SetActive(true);
			break;
			
		case 4: 		
			caja2.SetActive(true);
			pedidos[4].SetActive(true);
			break;
			
		case 5: 		
			caja2.SetActive(true);
			pedidos[5].SetActive(true);
			break;
			
		case 6: 		
			caja2.SetActive(true);
			pedidos[6].SetActive(true);
			break;
			
		case 7: 		
			caja3.SetActive(true);
			pedidos[7].SetActive(true);
			break;
			
		case 8: 		
			caja3.SetActive(true);
			pedidos[8].SetActive(true);
			break;
			
		case 9: 		
			caja3.SetActive(true);
			pedidos[9].SetActive(true);
			break;
			
		case 10: 		
			caja3.SetActive(true);
			pedidos[10].SetActive(true);
			break;
			
		case 11: 		
			caja3.SetActive(true);
			pedidos[11].SetActive(true);
			break;
			
			// en el nivel 12 se acaba el juego
		case 12:  	
			
			desactivafinjuego = true;
			break;
			
			
		}// fin del switch
		
	}
	
	// Update is called once per frame
	void Update () 
	{
 		
		// The packing animation runs over 1 s. The boxes hide with 0.57 s left and the closed box
		// appears at 0.1 s. At 0 the packer hides and the timer resets to 1 for the next use.
		if(var)// animacion empacado
		{
			seg-= Time.deltaTime;
			
			if(seg <= 0.57f)
			{
				Caja1.SetActive(false);
				caja2.SetActive(false);
				caja3.SetActive(false);
			}
			
			if(seg <= 0.1f)
			{
				cajacerrada.SetActive(true);
			
			}
			
			if(seg <= 0)
			{
				
				empacador.SetActive(false);
				seg=1f;
				var = false;
			}
		}
		
		
		// Runs every frame for about 5.2 s (6 down to 0.8), then sets the lives to 0.
		if(desactivafinjuego)
		{
			DesactivarGenerador();
			seg2 -= Time.deltaTime;	
			temporizador.SetActive(false);
			bandadetenida.SetActive(true);
			if(seg2 <= 0.8f)
			{
				desactivafinjuego = false;
								
				vidasCupcakes.vida = 0;
				
			}
		}
	}
	
	/// <summary>
	/// Event codes: 1 next level, 2 retry, 3 time out, 4 correct order, 5 wrong order. Events 3 and
	/// 5 cost a life and hide retry once the lives reach 0.
	/// </summary>
	public void GestorDeEventos (Notification notification)// evento gestor
	{
		int valor = (int)notification.data;
		
 		if(valor == 1)
		{
			siguienteNivel();
			
		}
			
			 
		if(valor == 2)
		{
			reiniciarNivel();
			
		}
			
			  
		
		if(valor == 3)// evento de mal 
		{
			print("El Tiempo se Termino");// imprime
			mal.SetActive(true);// activa mal
			DesactivarGenerador();
			pierdieVida();
			
			temporizador.SetActive(false);// desactiva reloj 			
			Reintentar.SetActive(true);// activa reintanetar
			
			if(vidasCupcakes.vida <=0)
			{
			   Reintentar.SetActive(false);	
			}
			
			
			Desactivarimagenespedidos();
			
			 
			
		}
        if(valor == 4)//evento bien 
		{
			bien.SetActive(true);// activa bien
			
			bandadetenida.SetActive(true);
			
			
			aumentarPuntos(); // aumenta los puntos
			
			
			DesactivarGenerador();// desactiva el generador
			
			temporizador.SetActive(false);// desactiva el reloj temporizador
			
			Desactivarimagenespedidos();// desactiva los pedidos
			AnimacionempacarCupcakes();
		
			
		} // finevento bien	
		
		if(valor == 5)
		{
			mal.SetActive(true);// activa mal
			bandadetenida.SetActive(true);
			DesactivarGenerador();// desactiva el generador
			
			pierdieVida();
			
			temporizador.SetActive(false);// desactiva el reloj temporizador
			
			Reintentar.SetActive(true);// activa reintanetar
			
			if(vidasCupcakes.vida <=0)
			{
				Reintentar.SetActive(false);// no mostrará el boton reintentar 
			}
			
			Desactivarimagenespedidos(); // desaparece las imagenes
			
		}
	} // fin GestorDeEventos
	
	
	////////////////////
	////////////////  metodos
	/**************/
	
	void activarGenerador()
	{
	  NotificationCenter.DefaultCenter().PostNotification(this, "Controladorexternogenerador", 1);	
	}
	
	void DesactivarGenerador()
	{
	  NotificationCenter.DefaultCenter().PostNotification(this, "Controladorexternogenerador", 0);	
	}
	
	/// <summary>
	/// pedidos must hold at least 12 entries.
	/// </summary>
	void Desactivarimagenespedidos()
	{
		for(int a=0;a < 12; a++)
		{
            pedidos[a].SetActive(false);// desactiva todos los pedidos con un for
        
        letraspedido.SetActive(false);
		}
		
	}
	
	void AnimacionempacarCupcakes()
	{
		var = true;
		empacador.SetActive(true);
	}
	
	void siguienteNivel() // metodo siguiente nivel a la vez carga el juego 
	{
		Seleccionivel ++; // suma uno a la variable nivel
		// Reloading rebuilds every scene object; only static fields keep their values.
		Application.LoadLevel("EmpacadoraCupcakes");// carga la escena
		
	}
	
	void reiniciarNivel()// reinicia nivel 
	{
		Reintentar.SetActive(false);
		Application.LoadLevel("EmpacadoraCupcakes");
		
	}
	
	void habilitarGenerarPedido()
	{
		
	}
	
	
	void pierdieVida() // le quita uno 
	{
		vidasCupcakes.vida --;
		
		
	}
	
	void aumentarPuntos()// aumenta 
	{
	
	
		// Each correct order is worth 80 points.
		NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos", 80);
		
	}
	
	void disminuirPuntos()// disminuye
	
	{
		
	
		
	NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos", -60);
		
	}
	
	void iniciarJuego()
	{
		
	}
	
	void reiniciarVariablesJuego()
	{
		
	}
	
	
}
