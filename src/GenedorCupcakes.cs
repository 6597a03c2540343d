/*
 * Spawns copies of randomly picked prefabs at this object's position on a fixed cooldown, but only
 * while a notification has switched it on. Start first rewrites some slots of ObjetoGenerar
 * according to ControlGeneralCupcakes.Seleccionivel, then registers for the
 * Controladorexternogenerador notification. Update calls generando each frame while enabled, and
 * Attack spawns once the cooldown reaches zero.
 */
using UnityEngine;
using System;
using System.IO.Ports;

public class GenedorCupcakes : MonoBehaviour {

	public Camera cam;
	private float maxHeight;
	public Transform[] ObjetoGenerar;
	private float shootCoolDown= -10;
	private float shootingRate;
	private float moveSpeed=1;
	private bool ActivaDesactivaGenerador;	
	
	private void Start () 
	{
		// This must run before any spawn: copying a prefab into another slot makes it more likely
		// to be picked, since Random.Range picks slots uniformly.
		optimizagenerador ();
		shootingRate=1.5f;
		// A zero cooldown lets the first enabled frame spawn at once.
		shootCoolDown=0;
		
		var topRight = new Vector3 (Screen.width,Screen.height,0);
		var topRightWorld = cam.ScreenToWorldPoint (topRight);
		var enemyHalfHeight = ObjetoGenerar [0].renderer.bounds.extents.y;
		
		maxHeight = topRightWorld.y - enemyHalfHeight;

		NotificationCenter.DefaultCenter().AddObserver(this, "Controladorexternogenerador");
	}
	
	private void Update () {
		if (ActivaDesactivaGenerador)
		{
			generando();
		}
	}

	public void generando ()
	{
		// The cooldown only counts down while positive. Attack is called every frame and spawns
		// only at zero or below, so with shootingRate 1.5 one object appears about every 1.5
		// seconds.
		if (shootCoolDown >0)
		{
			shootCoolDown-= Time.deltaTime;
		}
		Attack (true, transform.position.x, transform.position.y);
		
	}

	public void Attack (bool isEnemy, float x, float y) {
		if (CanAttack) {
			shootCoolDown = shootingRate;
			var laserPos = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
			var rotation = Quaternion.identity;
			// Random.Range with int arguments excludes the upper bound, so each slot from 0 to
			// Length-1 can be chosen.
			var laser = Instantiate (ObjetoGenerar [UnityEngine.Random.Range (0, ObjetoGenerar.Length)], laserPos, rotation) as Transform;
		}
	}
	
	public bool CanAttack {
		get {
			return shootCoolDown <= 0f;
		}
	}
	//controla acciones de generar y no generar
	public void Controladorexternogenerador(Notification notification)
	{
		// Only 1 and 0 change the state; any other value leaves the generator as it was.
		int Estado=(int)notification.data; //Convierte datos de la notificacion en enteros
		
		if (Estado== 1) // al ser efectuada la notificación hace generar
		{	
			ActivaDesactivaGenerador=true;
		}
		if (Estado== 0) //al ser efectuada la notificación hace no generar
		{
			ActivaDesactivaGenerador=false;
		}
		
	}
	
	
	//prepara la estructura de  las matrices
	private void optimizagenerador ()
	{
		// Each case copies references between slots. Cases that touch index 7 need at least eight
		// entries, and a level outside 0 to 11 leaves the array unchanged.
		switch (ControlGeneralCupcakes.Seleccionivel)
		{
			case 0:
			{ 	ObjetoGenerar[7]=ObjetoGenerar[1];
				ObjetoGenerar[6]=ObjetoGenerar[0];
	
			}
			break;
			case 1:
			{
				ObjetoGenerar[0]=ObjetoGenerar[2];
				ObjetoGenerar[1]=ObjetoGenerar[4];
			}
			break;
			case 2:
			{ 	ObjetoGenerar[4]=ObjetoGenerar[0];
				ObjetoGenerar[5]=ObjetoGenerar[0];
				
				ObjetoGenerar[2]=ObjetoGenerar[3];
				
			}
			break;
			case 3:
			{ 	ObjetoGenerar[4]=ObjetoGenerar[2];
				ObjetoGenerar[5]=ObjetoGenerar[0];
			}
			break;
			
			case 4:
			{ 	ObjetoGenerar[0]=ObjetoGenerar[4];
				ObjetoGenerar[1]=ObjetoGenerar[3];
			}
			break;
			
			case 5:
			{ 	ObjetoGenerar[0]=ObjetoGenerar[3];
				ObjetoGenerar[1]=ObjetoGenerar[3];
				ObjetoGenerar[2]=ObjetoGenerar[4];
			}
			break;
			
			case 6:
			{ 	ObjetoGenerar[7]=ObjetoGenerar[3];
				ObjetoGenerar[4]=ObjetoGenerar[3];
				ObjetoGenerar[5]=ObjetoGenerar[0];
			}
			break;
			
			case 7:
			{ 	ObjetoGenerar[4]=ObjetoGenerar[0];
				ObjetoGenerar[2]=ObjetoGenerar[0];
				ObjetoGenerar[3]=ObjetoGenerar[1];
			}
			break;
			
			case 8:
			{ 	ObjetoGenerar[3]=ObjetoGenerar[4];
				ObjetoGenerar[2]=ObjetoGenerar[1];
			}
			break;
			
			case 9:
			{ 	ObjetoGenerar[7]=ObjetoGenerar[3];
				ObjetoGenerar[6]=ObjetoGenerar[2];
			}
			break;
			
			case 10:
			{ 	ObjetoGenerar[4]=ObjetoGenerar[1];
				ObjetoGenerar[2]=ObjetoGenerar[1];
				ObjetoGenerar[7]=ObjetoGenerar[3];
			}
			break;
			
			case 11:
			{ 	ObjetoGenerar[5]=ObjetoGenerar[0];
				ObjetoGenerar[1]=ObjetoGenerar[0];
				ObjetoGenerar[6]=ObjetoGenerar[4];
			}
			break;
			
				
		}
		
	}
	
}
