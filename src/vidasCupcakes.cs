using UnityEngine;
using System.IO.Ports;

public class vidasCupcakes : MonoBehaviour {	
	
	//variables donde guardan los corazones de vidas
	public static int vida = 3;
	public GameObject corazon_1;
	public GameObject corazon_2;
	public GameObject corazon_3;
	public GameObject menu4;  /*variable del ultimo menu que aparece*/
	public GameObject Pnegra;
	public GameObject btnsonido; /*boton sonido*/
	public GameObject btnpausa;  /*boton pausa*/
	

	private bool finalizar ;
	private float seg=1;
	
	
	
	// Use this for initialization
	void Start () {
		
		ActualizarMvidas();
	}
	
	// Update is called once per frame
	void Update () {
		
		ActualizarMvidas();
		
		// Waits one second of scaled time after lives reach zero, then sets finalizar so the end
		// menu appears.
		if (vida <= 0){ //verifica si las vidas es menor o igual a 0 para mostrar el menu de fin
			
		seg -= Time.deltaTime;
			
			if(seg <= 0)
			{
			finalizar = true;
			seg=1;
			}
		}
	}
	
	void ActualizarMvidas() //metodo donde va actualizandose las vidas hasta que ya no tenga ninguna
	{
		// The hearts are only ever hidden here, never shown again, so raising vida does not bring
		// a heart back.
		if (vida <=2) //si son iguales o menor a 2 desactiva los corazones para irlos actuczlizando
		{
			corazon_3.SetActive(false);
		}
		
		if (vida <=1)
		{
			corazon_2.SetActive(false);
		}
	
		
		if (vida <=0 && finalizar)
		{
			
			
			corazon_1.SetActive(false);//desactiva corazon 1 y las vidas queda sin ninguna vida
			
			btnsonido.SetActive(false);
			btnpausa.SetActive(false);
			
			// Freezes scaled time; Update keeps running, but deltaTime becomes 0 from now on.
			Time.timeScale=0;
			
			Pnegra.SetActive(true);
			menu4.SetActive(true);  //cliente sale sin comida/ menu/dinero/reintentar
			
				
		}
			
		
	}
}
