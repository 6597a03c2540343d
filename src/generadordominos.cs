using UnityEngine;

public class generadordominos : MonoBehaviour {
	
	public Camera cam;
	private float maxHeight; // limite del mundo
	
	public Transform[] ObjetoGenerar;  // arreglo que me permite guardar los 3 cuadritos

	private float shootingRate;
	
	private bool ActivaDesactivaGenerador;
	
	/// <summary>
	/// Start sets this to 0, so the first tile appears on the first frame.
	/// </summary>
	private float shootCoolDown = -10;
	
	float moveSpeed = 1f;
	
	// Use this for initialization
	void Start ()
	{
		
		// One tile every 3 seconds, picked at random from ObjetoGenerar.
		shootingRate = 3f;// debiera ser el tiempo de generacion del generador;
		shootCoolDown = 0;
				
		Vector3 upperCorner = new Vector3(Screen.width, Screen.height,0); // posicion de la esquina superior
		Vector3 targetWidth = cam.ScreenToWorldPoint(upperCorner);
		
		// Uses half the height of the first prefab; the array must have at least one element with
		// a renderer.
		float objectHeight = ObjetoGenerar[0].renderer.bounds.extents.y; // retorna EXTENDS, que es la mitad del tamaño del objeto, inidicando la longitud en x,y,z
		
		maxHeight = targetWidth.y - objectHeight; // maximo de altura dentro del juego, se le resta el tamño del objeto
	}
	
	// Update is called once per frame
	void Update ()
	{
		generando();

	}
	
	public void generando()
	{	
		// control de la velocidad con que disparr los enemigos 
		if (shootCoolDown > 0)
		{
			// Stops counting at the first value of zero or below, so the cooldown can end slightly
			// negative.
			shootCoolDown -= Time.deltaTime;
		}
		
		//metodo ataque, el cual puede ser llamado desde otra parte del codigo
		Attack(true, transform.position.x,transform.position.y);
	}
	
	public void  Attack (bool isEnemy,float x, float y) 
	
	{ //metodo ataque llamado 
		if (CanAttack )
		  {
				// Restarting the cooldown before spawning allows at most one tile per interval.
				shootCoolDown = shootingRate;
			
				//ubicacion posterior (z=-10) al fondo del juego
				Vector3 startPosition = new Vector3(transform.position.x,  transform.position.y,  transform.position.z-10);   
				
				Quaternion startRotation = Quaternion.identity;		//predeterminar angulo de vista
				
				//creacion de un cuadro escogido al azar, en la posicion de este transform
				Transform shotTransform = (Instantiate (ObjetoGenerar[Random.Range(0,ObjetoGenerar.Length)], startPosition ,startRotation) as Transform); 
				
			
				}
				
		}
		
		//creacion de bool, para no seguir disparando 
		public bool  CanAttack
		{
			get 
			{
				return shootCoolDown <= 0f; 
			}
		}

}
