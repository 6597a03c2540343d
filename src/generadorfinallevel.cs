using UnityEngine;

public class generadorfinallevel : MonoBehaviour {
	
	public Camera cam;
	private float maxHeight; // limite del mundo
	
	public Transform[] ObjetoGenerar;  // arreglo que me permite guardar los 3 cuadritos

	public float shootingRate;
	
	private bool ActivaDesactivaGenerador;
	
	private float shootCoolDown = -10;
	
	float moveSpeed = 1f;
	
	// Use this for initialization
	void Start ()
	{
		
		// Twice as fast as generadordominos: a tile every 1.5 s. This value overwrites whatever is
		// set on the public field.
		shootingRate = 1.5f;// debiera ser el tiempo de generacion del generador;
		shootCoolDown = 0;
				
		Vector3 upperCorner = new Vector3(Screen.width, Screen.height,0); // posicion de la esquina superior
		Vector3 targetWidth = cam.ScreenToWorldPoint(upperCorner);
		
		// Requires at least one prefab with a renderer.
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
			// Time.deltaTime counts the cooldown down in seconds. Once it is zero or below, the
			// next Update spawns a tile.
			shootCoolDown -= Time.deltaTime;
		}
		
		//metodo ataque, el cual puede ser llamado desde otra parte del codigo
		Attack(true, transform.position.x,transform.position.y);
	}
	
	public void  Attack (bool isEnemy,float x, float y) 
	
	{ //metodo ataque llamado 
		if (CanAttack )
		  {
				// The cooldown is reset before spawning, so there is at most one tile per
				// interval.
				shootCoolDown = shootingRate;
			
				Vector3 startPosition;
			
				
						// Unlike generadordominos, tiles spawn at the generator's own z.
						startPosition = new Vector3(transform.position.x,  transform.position.y,  transform.position.z);   
			
				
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
