/*
 * Spawns a random ObjetoGenerar prefab every shootingRate seconds from the first frame, with no
 * way to stop it.
 */
using UnityEngine;

public class generadorlevel8 : MonoBehaviour
{
	public Camera cam;
	private float maxHeight;
	public Transform[] ObjetoGenerar;
	public float shootingRate;
	private bool ActivaDesactivaGenerador;
	private float shootCoolDown = -10.0f;
	private float moveSpeed = 1.0f;

	void Start ()
	{
		// Start sets 2 seconds, replacing any inspector value.
		shootingRate = 2.0f;
		shootCoolDown = 0.0f;
		Vector3 upperCorner = new Vector3(Screen.width, Screen.height, 0.0f);
		Vector3 targetWidth = cam.ScreenToWorldPoint(upperCorner);     
		float CarHeight = ObjetoGenerar[0].renderer.bounds.extents.y; //med
		maxHeight = targetWidth.y -CarHeight; //med
	}

	void Update ()
	{
		generando();
	}
	public void generando(){
		// The spawn happens as soon as the decremented cooldown is zero or below.
		if (shootCoolDown > 0) 
		{
			shootCoolDown -= Time.deltaTime;
		}
		Attack (true, transform.position.x, transform.position.y);
	}

	public void Attack (bool isEnemy, float x, float y)
	{	
		if (CanAttack) {
			shootCoolDown = shootingRate;		
			Vector3 pos = new Vector3(transform.position.x,transform.position.y,transform.position.z);
			Quaternion rot = Quaternion.identity;
			// The exclusive maximum of Random.Range keeps the index within the array.
			Transform alaea = Instantiate(ObjetoGenerar[Random.Range(0,ObjetoGenerar.Length)], pos, rot) as Transform;
		}
	}
	public bool CanAttack {
		get {
			return shootCoolDown <= 0.0f;
		}
	}
}
