/*
 * Counts down from tiempoLimite seconds and shows the whole seconds left. It posts GestorDeEventos
 * with 2 once the count reaches zero, and iniciarTemporizadorNumerico restarts it.
 */
using UnityEngine;

public class temporizadorNumerico : MonoBehaviour {

	public TextMesh visualizadorTiempo;
	private int tiempoEntero;
	private float tiempoDinamico;
	public float tiempoLimite = 31;
	public bool iniciarconteo;

	void Start () {
		
		iniciarTemporizadorNumerico ();
	}

	public void Actualizartiempo()
	{

		// Truncates: starting at 31, the first frame already shows 30, and the last second shows
		// 0.
		tiempoEntero = (int)tiempoDinamico;
		visualizadorTiempo.text = tiempoEntero.ToString();
	}

	void Update () {
	
		if (iniciarconteo) {
			tiempoDinamico = tiempoDinamico - (Time.deltaTime);

			if(tiempoDinamico<=0)
			{
				iniciarconteo = false;
				NotificationCenter.DefaultCenter().PostNotification(this, "GestorDeEventos",2);
			}
		}
		Actualizartiempo();
	}
	public void iniciarTemporizadorNumerico()
	{	
		iniciarconteo = false;
		tiempoDinamico = tiempoLimite;
		iniciarconteo = true;
	}
}
