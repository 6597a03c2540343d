/*
 * Runs the torta order levels. Each level spawns an order, shows one of three torta bases and
 * counts the fruit names received through GestorDeEventosTortas. When CorrectoincorrectoT arrives,
 * it checks those counts and the price entered on PreciosT against fixed targets. A correct answer
 * adds 20 points and advances Nivel. A wrong one, or the clock reaching 60, costs a life. Either
 * result removes the order and sets boolNiveles so Update spawns the next order. One second later
 * it clears the counts, price digits and marks and restarts the clock.
 */
using UnityEngine;

public class CtrlGeneralTortas : MonoBehaviour {
	
	public int Nivel;
	
	
	/// <summary>
	/// Per-level tally for each fruit name; Reiniciarvariables sets all six back to zero after
	/// every result.
	/// </summary>
	private int ContBlueberry;
	private int ContCherry;
	private int ContCrema ;
	private int ContFresa ;
	private int ContKiwwi ;
	private int ContTrufa ;

	/// <summary>
	/// CtrlNiveles shows exactly one of indexes 0 to 2 per level, so the array needs at least three
	/// entries.
	/// </summary>
	public GameObject[] Tortas;
	
	public GameObject Pedidos;
	public GameObject CtrlPrecios;
	private GenerarPedidos GenerarPedidosScript;
	private PreciosT ScriPreciosT;
	
	public GameObject Equis;
	public GameObject Chulos;
	
	/// <summary>
	/// True while the next order still has to be spawned; CtrlNiveles clears it after one Generar
	/// call so orders are not created every frame.
	/// </summary>
	private bool boolNiveles=true;
	
	public GameObject Reloj;
	private Tiemporeloj relojScript;
	
	// Use this for initialization
	void Start () {
		Reloj.SetActive(true);
		relojScript=Reloj.GetComponent<Tiemporeloj>();
		ScriPreciosT=CtrlPrecios.GetComponent<PreciosT>();
		
		GenerarPedidosScript=Pedidos.GetComponent<GenerarPedidos>();
		NotificationCenter.DefaultCenter().AddObserver(this,"GestorDeEventosTortas");
		NotificationCenter.DefaultCenter().AddObserver(this,"CorrectoincorrectoT");
		// No order exists yet; the first Update sees Nivel 1 with boolNiveles true and spawns
		// order 0.
		Nivel=1;
		
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame but only spawns when boolNiveles is true.
		CtrlNiveles();
		
		// Reaching 60 counts as a wrong answer once: the clock is set back at once, and
		// Reiniciarvariables restarts it one second later.
		if(relojScript.indiceSlots==60)
			{
				relojScript.Restaurar();
				Incorrector();
			}
	}
	
	
	
	// Entra en este evento cuando coloca las frutas
	public void GestorDeEventosTortas (Notification notification) {
		
		
		// The cast requires string data; a null value matches no name and counts nothing.
		string Nompreciofruta = (string)notification.data;
		// Only names that belong to the current level are counted, and levels above 8 count
		// nothing; names are matched case-sensitively, so "Kiwii", "trufa" and "blueberry" must
		// match exactly.
		switch(Nivel)
		{
			case 1:
				
				if(Nompreciofruta=="Fresa")
					{				
						ContFresa=ContFresa+1;						
					}
				
			break;
			
			case 2:			
                    if(Nompreciofruta=="Kiwii")
					{
				
						ContKiwwi=ContKiwwi+1;
			
					}
					if(Nompreciofruta=="trufa")
					{
				
						ContTrufa=ContTrufa+1;
			
					}
			break;
				
			case 3:
			
				if(Nompreciofruta=="Kiwii")
					{
				
						ContKiwwi=ContKiwwi+1;

			
					}
			break;	
				
			case 4:
			
				if(Nompreciofruta=="Kiwii")
					{
				
						ContKiwwi=ContKiwwi+1;

			
					}
			
				if(Nompreciofruta=="trufa")
					{
				
						ContTrufa=ContTrufa+1;

			
					}
			
				if(Nompreciofruta=="Cherry")
					{
				
						ContCherry=ContCherry+1;
			
					}
				break;	
			
			
			case 5:
			
				if(Nompreciofruta=="Kiwii")
					{
				
						ContKiwwi=ContKiwwi+1;

			
					}
				if(Nompreciofruta=="Fresa")
					{
				
						ContFresa=ContFresa+1;

			
					}
				if(Nompreciofruta=="Cherry")
					{
				
						ContCherry=ContCherry+1;

			
					}	
			break;	
				
			case 6:
				
				if(Nompreciofruta=="Kiwii")
					{
				
						ContKiwwi=ContKiwwi+1;

			
					}
				if(Nompreciofruta=="trufa")
					{
				
						ContTrufa=ContTrufa+1;

			
					}
				if(Nompreciofruta=="blueberry")
					{
				
						ContBlueberry=ContBlueberry+1;

			
					}
			break;		
				
			case 7:
				
				if(Nompreciofruta=="Kiwii")
					{
				
						ContKiwwi=ContKiwwi+1;

			
					}
				if(Nompreciofruta=="trufa")
					{
				
						ContTrufa=ContTrufa+1;

			
					}
				if(Nompreciofruta=="Crema")
					{
				
						ContCrema=ContCrema+1;

			
					}
			break;		
				
				
			case 8:
			
				if(Nompreciofruta=="Fresa")
					{
				
						ContFresa=ContFresa+1;

			
					}
				if(Nompreciofruta=="trufa")
					{
				
						ContTrufa=ContTrufa+1;
			
					}
				if(Nompreciofruta=="Crema")
					{
				
						ContCrema=ContCrema+1;

			
					}
				if(Nompreciofruta=="Cherry")
					{
				
						ContCherry=ContCherry+1;

			
					}		
			break;
		}
		
	}
	
	private void CtrlNiveles()
	{
		
		// Level n spawns order n-1 and shows one base: index 0 for levels 1, 2, 5 and 7, index 1
		// for levels 3 and 6, and index 2 for levels 4 and 8; past level 8 the default prints on
		// every frame.
		switch(Nivel)
		{
			case 1:						
				if(boolNiveles)
				{
					GenerarPedidosScript.Numeropedido=0;
					GenerarPedidosScript.Generar();							
					Tortas[0].SetActive(true);
					Tortas[1].SetActive(false);
					Tortas[2].SetActive(false);
					boolNiveles=false;
				}
			break;
				
			case 2:
				if(boolNiveles)
				{
					GenerarPedidosScript.Numeropedido=1;
					GenerarPedidosScript.Generar();							
					Tortas[0].SetActive(true);
					Tortas[1].SetActive(false);
					Tortas[2].SetActive(false);
					boolNiveles=false;
				}
			break;

			case 3:
				if(boolNiveles)
				{
					GenerarPedidosScript.Numeropedido=2;
					GenerarPedidosScript.Generar();						
					Tortas[1].SetActive(true);
					Tortas[0].SetActive(false);
					Tortas[2].SetActive(false);
					boolNiveles=false;
				}
			break;			
			
			case 4:				
				if(boolNiveles)
				{
					GenerarPedidosScript.Numeropedido=3;
					GenerarPedidosScript.Generar();
					Tortas[2].SetActive(true);
					Tortas[0].SetActive(false);
					Tortas[1].SetActive(false);
					boolNiveles=false;
				}
			break;
			
			case 5:
				if(boolNiveles)
				{
					GenerarPedidosScript.Numeropedido=4;
					GenerarPedidosScript.Generar();
					Tortas[0].SetActive(true);
					Tortas[1].SetActive(false);
					Tortas[2].SetActive(false);
					boolNiveles=false;
				}
			break;
			
			case 6:
				if(boolNiveles)
				{
					GenerarPedidosScript.Numeropedido=5;
					GenerarPedidosScript.Generar();
					Tortas[1].SetActive(true);
					Tortas[0].SetActive(false);
					Tortas[2].SetActive(false);
					boolNiveles=false;
				}
			break;
			
			case 7:
				if(boolNiveles)
				{
					GenerarPedidosScript.Numeropedido=6;
					GenerarPedidosScript.Generar();
					Tortas[0].SetActive(true);
					Tortas[2].SetActive(false);
					Tortas[1].SetActive(false);
					boolNiveles=false;
				}
			break;
			
			case 8:
				if(boolNiveles)
				{
					GenerarPedidosScript.Numeropedido=7;
					GenerarPedidosScript.Generar();
					Tortas[2].SetActive(true);
					Tortas[0].SetActive(false);
					Tortas[1].SetActive(false);
					boolNiveles=false;
				}
			break;			
			
			default:
				print("GANASTE.....................");
			break;
			
		}
		
	
	}
	
	//entra en el btn (Correctoincorrecto)
	public void CorrectoincorrectoT(Notification notification)
	{
		// The cast requires the notification data to be an int.
		int Idpresionado=(int)notification.data;
		
		// Each level needs exact counts and the exact price: level 1 passes only with two Fresa
		// and price 25, so a third Fresa or a price of 52 fails.
		switch(Nivel)
		{
			case 1:
				if(ContFresa==2 && ScriPreciosT.Preciototal==25)
					{
						Correcto();						
					}
				else
					{
						Incorrector();
					}				
			break;
				
			case 2:
				if(ContTrufa==2 && ContKiwwi==3 && ScriPreciosT.Preciototal==30)
					{
						Correcto();						
					}
				else
					{
						Incorrector();
					}	
			break;					
			case 3:
				if(ContKiwwi==12 && ScriPreciosT.Preciototal==48)
					{
						Correcto();						
					}
				else
					{
						Incorrector();
					}	
			break;
				
			case 4:
				if(ContKiwwi==7 && ContTrufa==2 && ContCherry==7 && ScriPreciosT.Preciototal==51)
					{
						Correcto();						
					}
				else
					{
						Incorrector();
					}	
			break;
				
			case 5:
				if(ContKiwwi==5 && ContFresa==5 && ContCherry==5 && ScriPreciosT.Preciototal==65)
					{
						Correcto();						
					}
				else
					{
						Incorrector();
					}	
			break;
				
			case 6:
				if(ContKiwwi==5 && ContTrufa==8 &&ContBlueberry==4 && ScriPreciosT.Preciototal==75)
					{
						Correcto();						
					}
				else
					{
						Incorrector();
					}	
			break;
				
			case 7:
				if(ContKiwwi==5 && ContTrufa==5 &&ContCrema==2 && ScriPreciosT.Preciototal==49)
					{
						Correcto();						
					}
				else
					{
						Incorrector();
					}	
			break;
				
			case 8:
				if(ContFresa==3 && ContTrufa==7 &&ContCrema==2 && ContCherry==2 && ScriPreciosT.Preciototal==54)
					{
						Correcto();						
					}
				else
					{
						Incorrector();
					}	
			break;
				
			default:
				print("GANASTE.....................");
			break;
			
		}
		
	}
	
	
	/// <summary>
	/// Runs through Invoke one second after a result, so the cross or check mark stays visible
	/// meanwhile; both digits are cleared because PreciosT rebuilds Preciototal from them every
	/// frame.
	/// </summary>
	private void Reiniciarvariables()
	{
		ContBlueberry=0;
		ContCherry=0;
		ContCrema =0;
		ContFresa =0;
		ContKiwwi =0;
		ContTrufa =0;
		ScriPreciosT.Preciototal=0;
		
		ScriPreciosT.DigitoN1=0;
		ScriPreciosT.DigitoN2=0;
		
		Equis.SetActive(false);
		Chulos.SetActive(false);
		relojScript.Habilitar(true);
		relojScript.Restaurar();			
	}
	
	private void Correcto()
	{
		
		NotificationCenter.DefaultCenter().PostNotification(this,"SumarPuntosT",20);
		Chulos.SetActive(true);
		
		// Nivel advances at once, and boolNiveles set below makes the next Update spawn this new
		// level's order.
		Nivel=Nivel+1;
		
		Invoke("Reiniciarvariables",1);
		
		GenerarPedidosScript.DestruirHijos();

		boolNiveles=true;

	}
	
	private void Incorrector()
	{
		
		// VidasTortas removes one life when the data is 1.
		NotificationCenter.DefaultCenter().PostNotification(this,"RestarVidas",1);			
		
		Equis.SetActive(true);		
		
		Invoke("Reiniciarvariables",1);
		
		GenerarPedidosScript.DestruirHijos();
		
		boolNiveles=true;
	}
	
	
	
}
