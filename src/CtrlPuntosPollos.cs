/*
 * Keeps a score, a count of wrong results and a count of right results from "IncrementaPuntosP"
 * notifications, and shows all three on TextMesh fields. A negative value adds a wrong mark
 * without changing the score. A positive value adds to the score and adds a right mark. Zero only
 * refreshes the display.
 */
using UnityEngine;

public class CtrlPuntosPollos : MonoBehaviour 
{
	private int puntuacion;
	public TextMesh marcador,MarcadorEquis,MarcadorChulos;
	private int ContIncorrectas,ContEquis,ContChulos;
	public GameObject Menupuntaje,pantallanegra;
	
	void Start()
	{
		ActualizarMarcador();
		NotificationCenter.DefaultCenter().AddObserver(this, "IncrementaPuntosP");
	}
	
	
	void IncrementaPuntosP(Notification notificacion)
	{
		int valor = (int)notificacion.data;
		
		if(valor < 0)
		{
			puntuacion = puntuacion;
			ContEquis++;
			
		}
		else if(valor > 0)
		{
			puntuacion += valor;
			ContChulos++;
			
		}
		
		ActualizarMarcador();
		// The third wrong mark freezes the game with Time.timeScale 0 and shows the score menu.
		if(ContEquis == 3)
		{
			
			// tiempo 0
		   Time.timeScale = 0;
			
			// Mostrar animacion de finalizar Juego
			
			pantallanegra.SetActive(true);
			Menupuntaje.SetActive(true);
			Tiemporeloj.vel = 1;
			
		}
		
		// These thresholds test exact equality, so a score that jumps past 40, 70 or 100 never
		// sets that speed. For example, 30 plus 20 gives 50, and Tiemporeloj.vel stays unchanged.
		if(puntuacion == 40)
		{
			
			print("Tiempo Aumenta 2");
			Tiemporeloj.vel = 2f;
		}
		
		if(puntuacion == 70)
		{
			
			print("Tiempo Aumenta 4");
			
			Tiemporeloj.vel = 4f;
			
		}
		
		if(puntuacion == 100)
		{
			
			print("Tiempo Aumenta 8");
			Tiemporeloj.vel = 8f;
			
			
		}
		
	}
	
	// actualiza los marcadores, el numero, equis y chulos
	
	void ActualizarMarcador()
	{
		
		marcador.text  = puntuacion.ToString();
		MarcadorEquis.text =  ContEquis.ToString();
		MarcadorChulos.text  = ContChulos.ToString();
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
