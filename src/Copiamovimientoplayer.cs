/*
 * Moves and turns this 2D body in response to "Recibemovimientosjugador" notifications, repeating
 * direction commands posted elsewhere.
 */
using UnityEngine;

public class Copiamovimientoplayer : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		NotificationCenter.DefaultCenter().AddObserver(this,"Recibemovimientosjugador");
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void Recibemovimientosjugador(Notification notificacion)
	{
		int data = (int) notificacion.data;
		// 1 faces 90 degrees and moves up at one unit per second, 2 faces 180 and moves left, 3
		// faces 270 and moves down, 4 faces 0 and moves right, 5 stops without turning; other
		// values change nothing.
		switch(data)
		{
			 case 1:
			
				transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));
				// After this zeroing, the component copied on the next line is always 0, so case 1
				// ends at velocity (0, 1) whatever the earlier motion.
				this.rigidbody2D.velocity = new Vector2(0,0);  
				this.rigidbody2D.velocity = new Vector2(this.rigidbody2D.velocity.x, 1); 
				
				break;
				
			 case 2:
			
				transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 180));
				this.rigidbody2D.velocity = new Vector2(0,0);  
				this.rigidbody2D.velocity = new Vector2(-1, this.rigidbody2D.velocity.y); 
				
				
				break;
				
			case 3:
			
				transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
				this.rigidbody2D.velocity = new Vector2(0,0);  
				this.rigidbody2D.velocity = new Vector2(this.rigidbody2D.velocity.x, -1); 
				
				
				break;
			case 4:
			
				transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
				this.rigidbody2D.velocity = new Vector2(0,0);  
				this.rigidbody2D.velocity = new Vector2(1,this.rigidbody2D.velocity.y); 
				 
				
				break;
			case 5:				
				
				this.rigidbody2D.velocity = new Vector2(0,0);  
				break;
				
		}
		
		
		
		
		
	}
}
