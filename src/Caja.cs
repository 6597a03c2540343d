/*
 * Listens for "EventosCaja" and prints which code, 1 to 5, arrived. Any other code is ignored.
 */
using UnityEngine;

public class Caja : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "EventosCaja"); 

		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void EventosCaja (Notification notification) {
		// The data must be a boxed int, or this cast throws.
		int evento = (int)notification.data;
		if (evento == 1) {
			print ("RECIBI NOTIFICACION 1"); 
		}
		if (evento == 2) {
			print ("RECIBI NOTIFICACION 2"); 
		}
		if (evento == 3) {
			print ("RECIBI NOTIFICACION 3");
		}
		if (evento == 4) {
			print ("RECIBI NOTIFICACION 4"); 
		}
		if (evento == 5) {
			print ("RECIBI NOTIFICACION 5"); 
			
		}
		
	}


}
