using UnityEngine;
using System.IO.Ports;

public class TemporizadorCupcakes : MonoBehaviour {
	
	// variable para el texto en pantalla
	public TextMesh tiempotext;
	
	//le damos el tiempo de duracion del juego
	private float seg=100f;
	private int Segentero;
	public bool iniciarconteo=true;
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	//metodo para que el texto se vaya actualizando a medida que se le resta al tiempo 
	public void Actualizartiempo()
	{
		
		// Truncates toward zero, so 0.4 s left shows 0 and a value just below 100 shows 99.
		Segentero=(int)seg;
		//convierte el tiempo en entero y a string y lo pinta en pantalla 
		tiempotext.text=Segentero.ToString();
	}

	
	// Update is called once per frame
	
	//en este metodo Update es donde se le manda a restar  el tiempo y en caso de llegar a 0  
	//se le envia una notificacion a GestorDeEventos
	void Update () {
		
		
		if(iniciarconteo) 
		{
			
			// Keeps running once the time is up, so the value goes negative and the text can show
			// 0 or a negative number.
			seg -= Time.deltaTime;
			if(seg<=0)
			{
				iniciarconteo=false;
				// Sent once only, because iniciarconteo is cleared first; data 3 tells
				// GestorDeEventos the time has run out.
				NotificationCenter.DefaultCenter().PostNotification(this, "GestorDeEventos",3);
			}
			
		}  
		
		Actualizartiempo();
		
	}
}
