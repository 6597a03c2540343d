/*
 * Counts down from 134 seconds and shows the whole seconds in a TextMesh. Once the count is 1 or
 * less, it sets vidas.vida to 0 a single time. A reiniciartiempo3 notification with data 1
 * restarts the count, and with data 2 stops it at 0.
 */
using UnityEngine;

public class time3ZENRATIA : MonoBehaviour
{		
	//Contador
	public TextMesh tiempo;
	private float seg2 = 134; //Asigna los segundos que vas a descontar

	private bool varbool = true;
	private bool iniciartiempo = true;
	void Start ()
	{
		seg2 = 134;
		NotificationCenter.DefaultCenter().AddObserver(this,"reiniciartiempo3");
	}
	void Update ()
	{
		if(iniciartiempo)
		{
			seg2 -= Time.deltaTime;
			ActualizarTiempo ();
		}

		if (seg2 <= 1 && varbool) {
			vidas.vida = 0;
			varbool = false;
		}
	}
	
	//Función ACTUALIZAR TIEMPO para saber cuanto queda.
	void ActualizarTiempo ()
	{
		// The cast drops the fraction, so 12.7 seconds shows as 12.
		int num = (int) seg2;
		tiempo.text = "" + num;
	}
	void reiniciartiempo3(Notification notificacion)
	{
		// Unboxing throws InvalidCastException unless the posted data is a boxed int.
		int accion = (int) notificacion.data;
		if(accion == 1)
		{
			seg2 = 134;	
			iniciartiempo = true;
			varbool = true;
		}
		if (accion == 2)
		{
			seg2 = 0;
			ActualizarTiempo ();
			iniciartiempo = false;
		}
	}
}
