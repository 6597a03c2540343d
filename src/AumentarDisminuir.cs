/*
 * Turns a click on this collider into an "Ajustarcoordenadas" notification carrying the button's
 * own number, and for some buttons swaps two objects while the pointer hovers over it.
 */
using UnityEngine;

public class AumentarDisminuir : MonoBehaviour 
{

	public int numeroboton;
	public GameObject Objeto1, Objeto2;
	
	void OnMouseUp()
	{
		// Numbers 1 to 7 and 10 post their own value as the notification data; any other
		// numeroboton posts nothing.
		switch(numeroboton)
		{
			case 1:
				NotificationCenter.DefaultCenter().PostNotification(this,"Ajustarcoordenadas",1);
			break;
			case 2:
				NotificationCenter.DefaultCenter().PostNotification(this,"Ajustarcoordenadas",2);
			break;
			case 3:
				NotificationCenter.DefaultCenter().PostNotification(this,"Ajustarcoordenadas",3);
			break;
			case 4:
				NotificationCenter.DefaultCenter().PostNotification(this,"Ajustarcoordenadas",4);
			break;
			case 5:
				NotificationCenter.DefaultCenter().PostNotification(this,"Ajustarcoordenadas",5);
			break;
			case 6:
				NotificationCenter.DefaultCenter().PostNotification(this,"Ajustarcoordenadas",6);
			break;
			case 7:
				NotificationCenter.DefaultCenter().PostNotification(this,"Ajustarcoordenadas",7);
			break;
			case 10:
				NotificationCenter.DefaultCenter().PostNotification(this,"Ajustarcoordenadas",10);
			break;
		}
	}
	/// <summary>
	/// Only buttons 5, 6, 7 and 10 react to hover, so Objeto1 and Objeto2 matter only for those;
	/// OnMouseExit reverses the same swap for the same numbers.
	/// </summary>
	void OnMouseEnter()
	{
		if(numeroboton==5)
		{
			Objeto1.SetActive(false);
			Objeto2.SetActive(true);
		}
		if(numeroboton==6)
		{
			Objeto1.SetActive(false);
			Objeto2.SetActive(true);
		}
		if(numeroboton==7)
		{
			Objeto1.SetActive(false);
			Objeto2.SetActive(true);
		}
		if(numeroboton==10)
		{
			Objeto1.SetActive(false);
			Objeto2.SetActive(true);
		}
	}
	void OnMouseExit()
	{
		if(numeroboton==5)
		{
			Objeto1.SetActive(true);
			Objeto2.SetActive(false);
		}
		if(numeroboton==6)
		{
			Objeto1.SetActive(true);
			Objeto2.SetActive(false);
		}
		if(numeroboton==7)
		{
			Objeto1.SetActive(true);
			Objeto2.SetActive(false);
		}
		if(numeroboton==10)
		{
			Objeto1.SetActive(true);
			Objeto2.SetActive(false);
		}
	}
}
