/*
 * Keeps a static running score and shows it on two text meshes. Each IncrementarPuntos
 * notification adds its integer payload and refreshes both meshes.
 */
using UnityEngine;
using System.IO.Ports;

public class PuntuacionCupcakes : MonoBehaviour {
	
	public TextMesh marcador;  
	public TextMesh marcador2;
	public static int puntuacion=0;  
	
	private void Start () 
	{
		
		ActualizarMarcador();
		
		NotificationCenter.DefaultCenter().AddObserver(this, "IncrementarPuntos");
				
	}

	private void IncrementarPuntos(Notification notificacion)
	{
		
		int puntos = (int)notificacion.data;
		puntuacion += puntos;
		ActualizarMarcador();//ponemos las puntuación en el marcador
	} 
	
	void ActualizarMarcador()
	{ 
		marcador.text = puntuacion.ToString();
		marcador2.text= puntuacion.ToString();

		
	}
  

  
	private void Update () {
	}
	
}
