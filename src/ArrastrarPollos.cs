/*
 * Lets the player drag this object with the mouse in the camera's view plane, pinned to z = 0. On
 * grab it stores the cursor's screen depth and its offset from the object, so the object moves
 * without jumping to the cursor.
 */
using UnityEngine;

public class ArrastrarPollos : MonoBehaviour
{
	private Vector3 screenPoint;
	private Vector3 offset;
	public int peso;
	public bool para = true;

	void OnMouseDown()
	{
		// Lifts the object out of any nested parent, making it a direct child of its hierarchy's
		// root.
		gameObject.transform.parent = transform.root;
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
		para = false;
	}
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;
		gameObject.transform.position = new Vector3(transform.position.x,transform.position.y,0);
	}
}
