/*
 * On click, posts "GestorDeEventos" with numeroboton. ControlGeneralCupcakes loads the next level
 * for 1 and reloads the current level for 2.
 */
using UnityEngine;

public class ContinuarReintentar : MonoBehaviour {
	
	public int numeroboton = 0;
	
		
	void OnMouseDown()
	{
		
		switch(numeroboton)
		{
		case 1 : NotificationCenter.DefaultCenter().PostNotification(this, "GestorDeEventos", 1);
			break;
		case 2 : NotificationCenter.DefaultCenter().PostNotification(this, "GestorDeEventos", 2);
			break;
		}
		
	}
}
