using UnityEngine;

/// <summary>
/// Spawns one prefab from ObjetoGenerar each time a "Controladorexternogenerador" notification
/// selects an index; generation then switches itself off until the next notification.
/// </summary>
public class GeneradorPedidosJalbevo : MonoBehaviour {

	public Camera cam;		
	float maxHeight;
	public Transform[] ObjetoGenerar;

	float shootingRate;
	/// <summary>
	/// Overwritten with 0 in Start, so this initial value only matters before Start runs.
	/// </summary>
	float shootCoolDown = -10f;				//tiempo para disparar
	float moveSpeed = 1f;						//velocidad caida
	bool ActivaDesactivaGenerador;
	int TipoC2;


	void Start(){
		shootingRate = 0.2f;
		shootCoolDown = 0f;

		Vector3 upperCorner = new Vector3 (Screen.width, Screen.height, 0);			// detecta la zona de fondo en total para que aparescan los item random
		Vector3 targetWidth = cam.ScreenToWorldPoint (upperCorner);
		// Assumes ObjetoGenerar holds at least one element with a renderer; an empty array throws
		// here.
		float SpriteHeight = ObjetoGenerar [0].renderer.bounds.extents.y;			// tamaño del sprite para no generar en la esquina ni incompleto
		// maxHeight is the top of the visible world minus half a sprite height, e.g. top at 5 and
		// extent 0.5 gives 4.5.
		maxHeight = targetWidth.y - SpriteHeight;
		NotificationCenter.DefaultCenter().AddObserver(this, "Controladorexternogenerador");	// recibe notificaciones
    }
    
	void Update () {
		if (ActivaDesactivaGenerador) {
			generando();
		}
    }

	public void generando(){
		if (shootCoolDown > 0) {				//toma el tiempo para que esteo se vaya llenando la pantalla poco a poco
			shootCoolDown -= Time.deltaTime;
		}
		// Called every frame while active; CanAttack decides whether anything is actually created.
		Attack (true, transform.position.x, transform.position.y);
	}

	public void Attack(bool isEnemy, float x, float y){		//crea el hijo (los items)
		if (CanAttack) {
			// Restarts the cooldown at 0.2 seconds, so a second spawn cannot happen within that
			// window even if re-enabled.
			shootCoolDown = shootingRate;

			Vector3 temp = new Vector3(transform.position.x, transform.position.y, transform.position.z);	//posiciones de aparicion de los items
			Quaternion tmpRotation = Quaternion.identity;															//no girar los objetos
			
			Transform shotTransform = Instantiate(ObjetoGenerar[TipoC2],temp,tmpRotation) as Transform;	//TipoC2 indice del objeto a generar
			// Clearing the flag here means one notification yields exactly one item.
			ActivaDesactivaGenerador = false;			//desactiva el generador para que no este creado infinitos cluster
		}
	}

	/// <summary>
	/// True once the cooldown has counted down to zero or below.
	/// </summary>
	public bool CanAttack {												//siempre aparecete solo item, sin esto se te apilan varios en tu camiono
		get {
			return shootCoolDown <= 0f;
		}
	}
    /// <summary>
    /// recibe la instruccion de otro script y selecciona el tipo de objeto a generar
    /// </summary>
	public void Controladorexternogenerador (Notification notification){		//nada mas maneja los casos externos de otros scrip
		// The data must be a boxed int; any other type makes this cast throw.
		int a = (int) notification.data;			//data te sirve para poder usar la informacion de otro scrip (a=las instruc)
        // Values 1 to 20 map to prefab indices 0 to 19; any other value is ignored and leaves the
        // generator as it was. ObjetoGenerar needs at least 20 elements for the top cases.
        switch (a) {
		case 1:			auxiliarfuncion(0);		//la funcion auxiliar obtiene el valor en este caso ahora sabra que tipo
			break;
		case 2:			auxiliarfuncion(1);		//por serlo un array, primero se pone el indice
			break;	
		case 3:			auxiliarfuncion(2);
			break;	
        case 4:			auxiliarfuncion(3);
			break;	
        case 5:			auxiliarfuncion(4);
			break;
        case 6:			auxiliarfuncion(5);
			break;
        case 7:			auxiliarfuncion(6);
			break;
        case 8:			auxiliarfuncion(7);
			break;
        case 9:			auxiliarfuncion(8);
			break;
        case 10:			auxiliarfuncion(9);
			break;
        case 11:			auxiliarfuncion(10);
			break;
        case 12:			auxiliarfuncion(11);
			break;
        case 13:			auxiliarfuncion(12);
		    break;
        case 14:			auxiliarfuncion(13);
			break;
        case 15:			auxiliarfuncion(14);
			break;
        case 16:			auxiliarfuncion(15);
			break;
        case 17:			auxiliarfuncion(16);
			break;
        case 18:			auxiliarfuncion(17);
			break;
        case 19:			auxiliarfuncion(18);
			break;
        case 20:			auxiliarfuncion(19);
			break;
        }
    }

	/// <summary>
	/// Stores the prefab index and arms the generator for a single spawn.
	/// </summary>
	void auxiliarfuncion (int Vdato){
		TipoC2 = Vdato;			//TipoC2 esto generara el tipo (la instruccion)
		ActivaDesactivaGenerador = true;		//se activa para que el generador empiece su creacion, siempre uno
	}
}
