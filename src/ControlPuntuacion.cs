/*
 * Keeps a running score raised by each "IncrementarPuntos" notification and shows it on two text
 * meshes.
 */
using UnityEngine;

public class ControlPuntuacion : MonoBehaviour 
{
	public static int puntuacion = 0;
	public TextMesh marcador;
	public TextMesh marcador2;
	// Use this for initialization
	void Start () 
	{
		ActualizarMarcador();
		NotificationCenter.DefaultCenter().AddObserver(this,"IncrementarPuntos");
	}
	
	void IncrementarPuntos(Notification notificacion)
	{		
		// The data must be a boxed int or the cast throws; the static total outlives this
		// component.
		int noti = (int) notificacion.data;
		puntuacion+=noti;		
		ActualizarMarcador();
	}
	
	void ActualizarMarcador()
	{
		marcador.text =  puntuacion.ToString();
		marcador2.text =  puntuacion.ToString();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
