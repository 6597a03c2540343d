/*
 * Spawns products while it is switched on. Each frame it counts down a cooldown. At zero or below,
 * it instantiates a random prefab from the current level's array at its own position and resets
 * the cooldown. The switch and level changes arrive as "Controladorexternogenerador" codes.
 */
using UnityEngine;
using System.Collections.Generic;

public class generadorProductos : MonoBehaviour {
	
	public Camera cam;
	private float maxHeight;

	public Transform[] ObjetoGenerar;
	public Transform[] ObjetoGenerarNivel1;
	public Transform[] ObjetoGenerarNivel2;
	public Transform[] ObjetoGenerarNivel3;
	public Transform[] ObjetoGenerarNivel4;
	public Transform[] ObjetoGenerarNivel5;
	public Transform[] ObjetoGenerarNivel6;
	public string[] categorias;


	/// <summary>
	/// Seconds between spawns. It gets shorter as CGsuperTutifri.nivelActual rises.
	/// </summary>
	private float shootingRate;

	private bool ActivaDesactivaGenerador;
	private Transform objetoGenerado;
	private int punteroCategoria;
	private int num_Buckets;

	
	/// <summary>
	/// This level counter is separate from CGsuperTutifri.nivelActual. It starts at 1 and only code
	/// 2 raises it.
	/// </summary>
	private int nivelActual = 1;




	List<Transform> ListaObjetosGenerados = new List<Transform>();




	private float shootCoolDown = -10.0f;
	    			
	private float moveSpeed = 1.0f;
	
	// Use this for initialization
	void Start () {
		shootingRate = 2.0f;
		// Setting the cooldown to zero makes the first spawn happen on the first active frame.
		shootCoolDown = 0.0f;
		Vector3 upperCorner = new Vector3(Screen.width, Screen.height, 0.0f);
		Vector3 targetWidth = cam.ScreenToWorldPoint(upperCorner);     
		// ObjetoGenerar[0] is read here, so the array must be set in the inspector.
		float CarHeight = ObjetoGenerar[0].renderer.bounds.extents.y; //med
		maxHeight = targetWidth.y -CarHeight; //med
		NotificationCenter.DefaultCenter().AddObserver(this, "Controladorexternogenerador"); 


	}
	
	// Update is called once per frame
	void Update ()
	{
		if(ActivaDesactivaGenerador == true){
			generando();
		}
		
	}
	public void generando(){
		if (shootCoolDown > 0) 
		{
			shootCoolDown -= Time.deltaTime;
			}
		Attack (true, transform.position.x, transform.position.y);
	}

	public void Attack (bool isEnemy, float x, float y)
	{	
		if (CanAttack) {
		// The cooldown takes the old rate, so a new rate only applies from the next spawn.
		shootCoolDown = shootingRate; 

			// A level of 0 or 1 keeps 2.0 seconds. Level 2 gives 1.7, level 3 gives 1.6, and level
			// 4 or above gives 1.5.
			if (CGsuperTutifri.nivelActual > 3) {
				shootingRate = 1.5f; 
			} else if (CGsuperTutifri.nivelActual > 2) {
				shootingRate = 1.6f; 
			} else if (CGsuperTutifri.nivelActual > 1) {
				shootingRate = 1.7f; 
			}


			Vector3 pos = new Vector3(transform.position.x,transform.position.y,transform.position.z);
			Quaternion rot = Quaternion.identity;
		// Past 6, the last chosen array stays in use.
		if(nivelActual ==1)
			{
			ObjetoGenerar = ObjetoGenerarNivel1;
			}
		else if(nivelActual ==2)
			{
			ObjetoGenerar = ObjetoGenerarNivel2;
			}
		else if(nivelActual ==3)
			{
			ObjetoGenerar = ObjetoGenerarNivel3;
		}
		else if(nivelActual ==4)
			{
			ObjetoGenerar = ObjetoGenerarNivel4;
			}
		else if(nivelActual ==5)
			{
			ObjetoGenerar = ObjetoGenerarNivel5;
			}
		else if(nivelActual ==6)
			{
			ObjetoGenerar = ObjetoGenerarNivel6;
			}
			
			// Length minus one, the last index.
			num_Buckets = ObjetoGenerar.Length - 1; 
													
			float numeroAleatorioRedondeado = Mathf.Round( Random.Range (0, num_Buckets*100)/100); 			

				// With integer division, Range(0,400)/100 gives 0 to 3 before rounding.
				objetoGenerado = ObjetoGenerar[Mathf.RoundToInt((Random.Range(0,(num_Buckets+1)*100)/100))]; 
				Transform objCreado = Instantiate(objetoGenerado, pos, rot) as Transform;

			ListaObjetosGenerados.Add(objCreado); 


			// Wraps back to 0 after passing the last index.
			punteroCategoria+=1;
			
			if (punteroCategoria > num_Buckets) {
				
				punteroCategoria = 0; 
			}
		}
	}
	
	public bool CanAttack {
		get {
			return shootCoolDown <= 0.0f;
		}
	}

	public void Controladorexternogenerador (Notification notification) {
		int evento = (int)notification.data;
		if (evento == 0) { //es el numero en especifico del controlador es decir el can vas le manda la orden 
			//al controlador externo 
			ActivaDesactivaGenerador = false; 
		}		
		else if (evento == 1) { 
			ActivaDesactivaGenerador = true; 
		}
		else if (evento == 2) {
			//aquiSE REINICIA EL gENERADOR 
			ActivaDesactivaGenerador = false; 
			// Each moverProducto listens for "Destruirme" and destroys itself.
			NotificationCenter.DefaultCenter().PostNotification(this, "Destruirme"); 
			nivelActual+=1;

			// Code 2 switches the generator off, advances the level and switches it on again in
			// one call, so it keeps spawning.
			ActivaDesactivaGenerador = true; 
		}
		else if (evento==3 ) {

		}

	}
}
