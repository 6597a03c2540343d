/*
 * On mouse release, posts an AjustarPrecios notification carrying numeroboton, which PreciosT uses
 * to raise or lower one of its two price digits.
 */
using UnityEngine;

public class BtnclickT : MonoBehaviour {
	
	public int numeroboton;
	
	
	void OnMouseUp () 
	{	
		// A value outside 1 to 4 posts nothing.
		switch(numeroboton)
				{					
					case 1:
						NotificationCenter.DefaultCenter().PostNotification(this,"AjustarPrecios",1);
						break;
					
					case 2:
						NotificationCenter.DefaultCenter().PostNotification(this,"AjustarPrecios",2);
						break;
					
					case 3:

						NotificationCenter.DefaultCenter().PostNotification(this,"AjustarPrecios",3);
						break;
					
					case 4:
						NotificationCenter.DefaultCenter().PostNotification(this,"AjustarPrecios",4);
						break;
				}
		
	}
	
	
}
