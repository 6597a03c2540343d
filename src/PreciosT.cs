/*
 * Holds a two-digit price shown in N1 (tens) and N2 (units). AjustarPrecios notifications step
 * either digit up or down with wraparound, and Update recomputes Preciototal from the digits every
 * frame.
 */
using UnityEngine;

public class PreciosT : MonoBehaviour {

	public TextMesh N1;	
	public TextMesh N2;
	[HideInInspector]
	public int Preciototal;
	[HideInInspector]
	public int DigitoN1; 	
	[HideInInspector]
	public int DigitoN2;
	
	void Start () 
	{	
		NotificationCenter.DefaultCenter().AddObserver(this,"AjustarPrecios");
	}
	
	void Update () 
	{	
		ActualizarPrecios();		
	}

	
	void AjustarPrecios(Notification notificacion)
	{		
		int Adminbtwn=(int)notificacion.data;		
		// Codes 1 and 2 raise N1 or N2, and 3 and 4 lower them; going up from 9 wraps to 0, and
		// going down from 0 wraps to 9.
		switch(Adminbtwn)
		{
			
			case 1:
			
				if(DigitoN1<9)
				{	
					DigitoN1=DigitoN1+1;
				}
				
				else 
					{if(DigitoN1<=9)
						{	
							DigitoN1=0;
						}
					}
				
			break;
						
			case 2:
				if(DigitoN2<9)
				{	
					DigitoN2=DigitoN2+1;
				}
				
				else 
					{if(DigitoN2<=9)
						{	
							DigitoN2=0;
						}
					}			
			break;			
		
			case 3:
				if(DigitoN1>0)
				{	
					DigitoN1=DigitoN1-1;
				}
				
				else 
					{if(DigitoN1<=0)
						{	
							DigitoN1=9;
						}
					}
			break;
			case 4:
				if(DigitoN2>0)
				{	
					DigitoN2=DigitoN2-1;
				}
				
				else 
					{if(DigitoN2<=0)
						{	
							DigitoN2=9;
						}
					}
			break;
		}
				
	}	
	
	
	void ActualizarPrecios()
	{
		N1.text=DigitoN1.ToString();		
		N2.text=DigitoN2.ToString();			
		
		// For example, digits 2 and 5 give 25; because this runs every frame, a value written to
		// Preciototal elsewhere is replaced unless the digits change too.
		Preciototal=(DigitoN1*10)+ DigitoN2;
    }
	
	
	
}
