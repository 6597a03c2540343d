/*
 * Spawns a random prefab from ObjetoGenerar at its own position every shootingRate seconds,
 * starting on the first frame. Nothing can switch it off.
 */
using UnityEngine;

public class generadorlevel6 : MonoBehaviour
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
		// This overrides any value set in the inspector.
		shootingRate = 2.5f;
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
		// The count runs down every frame, and Attack is tried every frame. A spawn happens in the
		// same frame the cooldown reaches zero.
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
			// Random.Range with ints excludes the maximum, so any index from 0 to Length-1 can be
			// picked.
			Transform alaea = Instantiate(ObjetoGenerar[Random.Range(0,ObjetoGenerar.Length)], pos, rot) as Transform;
		}
	}
	public bool CanAttack {
		get {
			return shootCoolDown <= 0.0f;
		}
	}
}
