/*
 * Push button: pressing hides its own renderer, shows its BtnPresionado child and posts
 * EventosRegistradora with numeroboton for values 0 to 11, or EventosBoorrar with 1 for value 12.
 * Releasing it restores the normal look.
 */
using UnityEngine;

public class RegistradoraClick : MonoBehaviour {
	
	
	public int numeroboton;
	/// <summary>
	/// Set on each press; OnMouseUp relies on OnMouseDown having run first.
	/// </summary>
	private GameObject Btn2;



	void OnMouseUp () 
	{
		this.gameObject.renderer.enabled=true;
		Btn2.SetActive(false);
		// Button 10 deactivates its whole object on release, so it stays gone until something
		// reactivates it.
		if(numeroboton==10)
			{
				this.gameObject.SetActive(false);
			}
	}
	
	
	void OnMouseDown()
	{	
		// Searches only direct children by name; if the child is missing, reading .gameObject
		// throws.
		Btn2=this.transform.Find("BtnPresionado").gameObject;
		
		this.gameObject.renderer.enabled=false;
		Btn2.SetActive(true);
		// Values outside 0 to 12 post nothing but still swap the two visuals.
		switch(numeroboton)
		{
			case 0:
				NotificationCenter.DefaultCenter().PostNotification(this,"EventosRegistradora",0);
				break;
			case 1:
				NotificationCenter.DefaultCenter().PostNotification(this,"EventosRegistradora",1);
				break;
			case 2:
				NotificationCenter.DefaultCenter().PostNotification(this,"EventosRegistradora",2);
				break;
			case 3:
				NotificationCenter.DefaultCenter().PostNotification(this,"EventosRegistradora",3);
				break;
			case 4:
				NotificationCenter.DefaultCenter().PostNotification(this,"EventosRegistradora",4);
				break;
			case 5:
				NotificationCenter.DefaultCenter().PostNotification(this,"EventosRegistradora",5);
				break;
			case 6:
				NotificationCenter.DefaultCenter().PostNotification(this,"EventosRegistradora",6);
				break;
			case 7:
				NotificationCenter.DefaultCenter().PostNotification(this,"EventosRegistradora",7);
				break;
			case 8:
				NotificationCenter.DefaultCenter().PostNotification(this,"EventosRegistradora",8);
				break;
			case 9:
				NotificationCenter.DefaultCenter().PostNotification(this,"EventosRegistradora",9);
				break;
			case 10:			
				NotificationCenter.DefaultCenter().PostNotification(this,"EventosRegistradora",10);
				break;
			case 11:			
				NotificationCenter.DefaultCenter().PostNotification(this,"EventosRegistradora",11);
				break;
		}
		if(numeroboton==12)
			{
				NotificationCenter.DefaultCenter().PostNotification(this,"EventosBoorrar",1);
			}
		
   	}
}
