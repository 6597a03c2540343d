using UnityEngine;

public class AnimainicionivelCupcakes : MonoBehaviour {
	
	public GameObject[] nivel;// arreglo 
	public GameObject Controlgeneral,temporizador;// gamobject activados
	public GameObject bandadetenida;
	public GameObject generadorlineas,lineas;
	public GameObject animacion,animacionfinjuego;
	
	/// <summary>
	/// Seconds the level intro plays before the gameplay objects are switched on.
	/// </summary>
	private float seg = 3.5f;// tiempo animacion
	private bool activar2 = true;// booleano para solo activar una sola vez
	
	
	
	
	// Use this for initialization
	void Start ()
	{
		
		animacion.SetActive(true);
		bandadetenida.SetActive(true);
		
		Cargaranimaciondeinicio();// metodo 
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		seg-= Time.deltaTime;// disminuye tiempo 
		
		
		// seg keeps falling below zero, so activar2 makes the switch happen only on the first
		// frame.
		if(seg <= 0)
		{	
					activadesactivaobjetos();// metodo
		}
		
		
	}
	
	void activadesactivaobjetos()// metodo que activa y desactiva los objetos al terminar la animacion
	{
		if(activar2)// primera vez
		{
			
			activar2 = false;// convertir en false para que solo se activen una vez los objetos
			
			Controlgeneral.SetActive(true);
			bandadetenida.SetActive(false);
			temporizador.SetActive(true);
			
			lineas.SetActive(true);
			generadorlineas.SetActive(true);
		
			animacion.SetActive(false);
			
			
		}
		
		
		
	}
	
	/// <summary>
	/// Shows the intro for levels 0-11, so nivel needs at least 12 entries. Any other value, such
	/// as 12 after the last level, shows the end-of-game animation instead.
	/// </summary>
	void Cargaranimaciondeinicio() // metodo con un switch 
	{
		
		switch(ControlGeneralCupcakes.Seleccionivel)
		{
		case 0: nivel[0].SetActive(true);
			break;
				
		case 1 : nivel[1].SetActive(true);
			break;

		case 2 : nivel[2].SetActive(true);
			break;
		
		case 3 : nivel[3].SetActive(true);
			break;

		case 4 : nivel[4].SetActive(true);
			break;
				
		case 5 : nivel[5].SetActive(true);
			break;
				
		case 6 : nivel[6].SetActive(true);
			break;
				
		case 7 : nivel[7].SetActive(true);
			break;
				
		case 8 : nivel[8].SetActive(true);
			break;
				
		case 9 : nivel[9].SetActive(true);
			break;
				
		case 10 : nivel[10].SetActive(true);
			break;
				
		case 11 : nivel[11].SetActive(true);
			break;
		
				
		default:animacionfinjuego.SetActive(true);
			animacion.SetActive(false);
						break;
			
		}// fin del switch 
		
		
	}// fin del metodo cargar animacion 
	

}
