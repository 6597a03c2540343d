/*
 * Re-enables the cupcake slots of the box that the current level uses when a "ReactivarcupcakesC1"
 * notification carrying 1 arrives. Start caches the poscaja component of each of the 18 slot
 * objects (4, 6 and 8 per box) and then subscribes. The handler picks the box from
 * ControlGeneralCupcakes.Seleccionivel and calls ReactivacollCupcakes on every slot in that box.
 */
using UnityEngine;

public class Activacupcakesc1 : MonoBehaviour 
{
	public GameObject Caja1P1,Caja1P2,Caja1P3,Caja1P4;
	/// <summary>
	/// These stay null until Start has run, so the handler depends on Start running first.
	/// </summary>
	private poscaja ScriptCaja1P1,ScriptCaja1P2,ScriptCaja1P3,ScriptCaja1P4;

	
	public GameObject Caja2P1,Caja2P2,Caja2P3,Caja2P4,Caja2P5,Caja2P6;
	private poscaja ScriptCaja2P1, ScriptCaja2P2,ScriptCaja2P3,ScriptCaja2P4,ScriptCaja2P5,ScriptCaja2P6;
	
	public GameObject Caja3P1,Caja3P2,Caja3P3,Caja3P4,Caja3P5,Caja3P6,Caja3P7,Caja3P8;
	private poscaja ScriptCaja3P1,ScriptCaja3P2,ScriptCaja3P3,ScriptCaja3P4,ScriptCaja3P5,ScriptCaja3P6,ScriptCaja3P7,ScriptCaja3P8;
	
						
	
	void Start () 
	{
	/* Cajas */
		/* Caja 1*/
		ScriptCaja1P1 = Caja1P1.GetComponent<poscaja>();
		ScriptCaja1P2 = Caja1P2.GetComponent<poscaja>();
		ScriptCaja1P3 = Caja1P3.GetComponent<poscaja>();
		ScriptCaja1P4 = Caja1P4.GetComponent<poscaja>();
		
		/* Caja 2 */
		ScriptCaja2P1 = Caja2P1.GetComponent<poscaja>();
		ScriptCaja2P2 = Caja2P2.GetComponent<poscaja>();
		ScriptCaja2P3 = Caja2P3.GetComponent<poscaja>();
		ScriptCaja2P4 = Caja2P4.GetComponent<poscaja>();
		ScriptCaja2P5 = Caja2P5.GetComponent<poscaja>();
		ScriptCaja2P6 = Caja2P6.GetComponent<poscaja>();
		/* Caja 3 */
		ScriptCaja3P1 = Caja3P1.GetComponent<poscaja>();
		ScriptCaja3P2 = Caja3P2.GetComponent<poscaja>();
		ScriptCaja3P3 = Caja3P3.GetComponent<poscaja>();
		ScriptCaja3P4 = Caja3P4.GetComponent<poscaja>();
		ScriptCaja3P5 = Caja3P5.GetComponent<poscaja>();
		ScriptCaja3P6 = Caja3P6.GetComponent<poscaja>();
		ScriptCaja3P7 = Caja3P7.GetComponent<poscaja>();
		ScriptCaja3P8 = Caja3P8.GetComponent<poscaja>();

		// Subscribes only after all 18 components are cached. EnviarpedidoCupcakes and
		// AuxiliarActivarc1 both post this same notification name.
		NotificationCenter.DefaultCenter().AddObserver(this, "ReactivarcupcakesC1");
	}
	

	void Update () {
	
	}
	
	public void ReactivarcupcakesC1 (Notification notification)
	{
		// Unboxes the payload, so a non-int payload throws here. Values other than 1 match no case
		// and leave every slot as it is.
		int valor = (int)notification.data;
		
		switch(valor){
		
				
		case 1:
				
			


				
		// Levels 0 to 2 use the 4-slot box, 3 to 6 the 6-slot box and 7 upward the 8-slot box, the
		// same split as ControlGeneralCupcakes.cargarnivel. A negative level re-enables nothing.
		// Example: level 5 fails the first test, passes the second and fails the third, so only
		// the six box 2 slots are reset.
		if(ControlGeneralCupcakes.Seleccionivel >= 0 && ControlGeneralCupcakes.Seleccionivel <= 2)
			{
				
		   ScriptCaja1P1.ReactivacollCupcakes();
		   ScriptCaja1P2.ReactivacollCupcakes();
		   ScriptCaja1P3.ReactivacollCupcakes();
		   ScriptCaja1P4.ReactivacollCupcakes();
			
			}
			
			if(ControlGeneralCupcakes.Seleccionivel >= 3 && ControlGeneralCupcakes.Seleccionivel <= 6)
			{
			   ScriptCaja2P1.ReactivacollCupcakes();
		   	   ScriptCaja2P2.ReactivacollCupcakes();
		  	   ScriptCaja2P3.ReactivacollCupcakes();
		  	   ScriptCaja2P4.ReactivacollCupcakes();
		   	   ScriptCaja2P5.ReactivacollCupcakes();
		   	   ScriptCaja2P6.ReactivacollCupcakes();
			}
			
			if(ControlGeneralCupcakes.Seleccionivel >= 7)
			{
						   ScriptCaja3P1.ReactivacollCupcakes();
		  	               ScriptCaja3P2.ReactivacollCupcakes();
		  	               ScriptCaja3P3.ReactivacollCupcakes();
		  	               ScriptCaja3P4.ReactivacollCupcakes();
		   	               ScriptCaja3P5.ReactivacollCupcakes();
		   	               ScriptCaja3P6.ReactivacollCupcakes();
		  	               ScriptCaja3P7.ReactivacollCupcakes();
		                   ScriptCaja3P8.ReactivacollCupcakes();     
			}
			break;
			}
	
	}
}
