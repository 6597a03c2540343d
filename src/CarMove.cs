/*
 * Moves this object every frame using the touch-kit steering wheel and joystick axes added to
 * Unity's standard Horizontal and Vertical axes, so both kinds of input work together.
 */
using UnityEngine;
using TouchControlsKit;

public class CarMove : MonoBehaviour 
{
	void Awake() 
	{}
	
	void Update () 
	{
		float steeringNormalized = InputManager.GetAxis( "steeringWheel", "Horizontal" ) + Input.GetAxis( "Horizontal" );
		float moveNormalized = InputManager.GetAxis( "moveJoystick", "Vertical" ) + Input.GetAxis( "Vertical" );
		
		// Steering turns the object only while there is forward or backward input. The negated
		// value makes positive Horizontal turn clockwise about Z, by that many degrees per frame.
		if(moveNormalized != 0)
			transform.Rotate(0,0,-steeringNormalized);
		
		Vector3 direction = ( transform.up * moveNormalized ) * 1;
		// Scaling by Time.deltaTime turns a Vertical value of 1 into one unit per second along
		// local up.
		direction *= Time.deltaTime;
		transform.position = transform.position + direction;
	}
}
