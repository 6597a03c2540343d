/*
 * Spawns a randomly chosen prefab from ObjetoGenerar at this object's position every shootingRate
 * seconds. It has no on/off switch and does not rearrange the array by level.
 */
using UnityEngine;
using System;
using System.IO.Ports;

public class movenbandatransportadora : MonoBehaviour 
{
	public Camera cam;
	private float maxHeight;
	public Transform[] ObjetoGenerar;
	private float shootCoolDown= -10;
	private float shootingRate;
	private float moveSpeed=1;
	
	private void Start () 
	{  	shootingRate=1.5f;
		shootCoolDown=0;
		
		var topRight = new Vector3 (Screen.width,Screen.height,0);
		var topRightWorld = cam.ScreenToWorldPoint (topRight);
		var enemyHalfHeight = ObjetoGenerar [0].renderer.bounds.extents.y;
		
		maxHeight = topRightWorld.y - enemyHalfHeight;
		
	}

	private void Update () 
	{
		generando ();
	}

	public void generando ()
	{
		// With shootingRate 1.5, Attack finds the cooldown at or below zero about every 1.5
		// seconds. Start sets the cooldown to 0, so the first spawn happens on the first frame.
		if (shootCoolDown >0)
		{
			shootCoolDown -= Time.deltaTime;
		}
		Attack (true, transform.position.x, transform.position.y); 
	}

	public void Attack (bool isEnemy, float x, float y) {
		if (CanAttack) {
			shootCoolDown = shootingRate;
			var laserPos = new Vector3 (transform.position.x, transform.position.y, transform.position.z); 
			var rotation = Quaternion.identity;
			var laser = Instantiate (ObjetoGenerar [UnityEngine.Random.Range (0, ObjetoGenerar.Length)], laserPos, rotation) as Transform;
		}
	}
	
	public bool CanAttack {
		get {
			return shootCoolDown <= 0f;
		}
	}
	
}
