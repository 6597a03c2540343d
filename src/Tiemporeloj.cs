/*
 * Drives a 60-image clock. FixedUpdate adds time scaled by vel, and each time a slot's length
 * passes it hides the previous image and shows the next, until indiceSlots reaches 60. Other
 * scripts read indiceSlots to detect the end and call Restaurar and Habilitar to restart it. The
 * static vel changes the speed of every clock at once.
 */
using UnityEngine;

public class Tiemporeloj : MonoBehaviour {





	public static float vel = 1;
	private float guiTime;
	private float minutes;
	private float tiempojuego;
	public GameObject [] relojes;
	private int contador=0;


	private float tiempoSlot;
	public int indiceSlots;
	public float tiempoTemporizador = 60;

	private float iValue;

	private int cantidadSlots=60;
	bool vr1 = true;
	private bool habilitarTemporizador = true;

	void Start () {
		// Computed here and in ConfigurarTiempo. For example, 60 seconds gives 1 second per image.
		tiempoSlot = (tiempoTemporizador/60);
	}

	void FixedUpdate ()
	{
		if (habilitarTemporizador)
		{
			if(indiceSlots < cantidadSlots)
			{
				iValue = iValue + Time.deltaTime*vel;
				// With 60 s, slots last 1 s and each step fires once 0.98 s has built up.
				if(iValue > tiempoSlot - 0.02)
				{
					if(vr1)
					{
						relojes[0].SetActive(true);
						vr1=false;
					}
					else if(!vr1)
					{
						if(indiceSlots>0)
						{
							relojes[indiceSlots-1].SetActive(false);
						}
						relojes[indiceSlots].SetActive(true);
					}
					indiceSlots=indiceSlots+1;
					iValue = 0;
				}
			}
		}
	}
	public void Restaurar()
	{
		indiceSlots=0;
		minutes =0;
		guiTime = 0;
		// Assumes relojes holds at least 60 entries.
		for (int a =0; a<60; a++)
		{
			relojes[a].SetActive(false);
		}
	}

	public void Habilitar(bool habilitador)
	{
		habilitarTemporizador =habilitador;
	}

	public void ConfigurarTiempo(float tiempoExterno)
	{	
		habilitarTemporizador = false;
		tiempoTemporizador = tiempoExterno;
		tiempoSlot = (tiempoTemporizador/60);
	}
}
