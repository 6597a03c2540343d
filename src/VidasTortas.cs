/*
 * Tracks three lives: each RestarVidas notification with data 1 removes one and hides C3, then C2,
 * then C1. One second after the last one goes, it freezes time and shows the score menu.
 */
using UnityEngine;

public class VidasTortas : MonoBehaviour {

	public GameObject C1;
	public GameObject C2;
	public GameObject C3;
	public GameObject MenuPuntaje;
	public GameObject Pantallanegra;

	private int Misvidas=3;

	// Use this for initialization
	void Start () {
	
		NotificationCenter.DefaultCenter().AddObserver(this,"RestarVidas");
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void RestarVidas(Notification notificacion)
	{
		int Disminuir=(int)notificacion.data;
		if(Disminuir==1)
			{
				Misvidas=Misvidas-1;		
			}
		
		if(Misvidas==2)
			{				
				C3.SetActive(false);
			}
		else
			{
				if(Misvidas==1)
				{
					C2.SetActive(false);
				}
					else
					{
						// If Misvidas drops below 0, no heart changes and the menu is not
						// scheduled again.
						if(Misvidas==0)
						{
							C1.SetActive(false);							
						 	Invoke("ActivarMenupuntaje",1);
						}
					}
			}
				
		
	}	
	void ActivarMenupuntaje()
	{						 	
		Time.timeScale=0;
		Pantallanegra.SetActive(true);
		MenuPuntaje.SetActive(true);						
	}
}
