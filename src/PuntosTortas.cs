/*
 * Adds the int carried by each SumarPuntosT notification to a running score and writes the total
 * to both text meshes every frame.
 */
using UnityEngine;

public class PuntosTortas : MonoBehaviour {	
	private int puntuacion;	
	public TextMesh marcador;
	public TextMesh marcador2;
	
	private int ContIncorrectas;
	 
	private int ContEquis ;
	private int ContChulos ;
	
	
	void  Start () 
	{
		NotificationCenter.DefaultCenter().AddObserver(this,"SumarPuntosT");
	}
	
	
	void SumarPuntosT(Notification notificacion)
	{
		int Puntos =(int)notificacion.data;
		
		puntuacion =puntuacion+Puntos ;
		
	}
	
	void ActualizarMarcador()
	{
		marcador.text=puntuacion.ToString();
		
		marcador2.text=puntuacion.ToString();
	}
	
	void Update () {
		ActualizarMarcador();
	}
}
