/*
 * Countdown bar: while enabled, it shrinks the sprite's x scale at a fixed rate so the bar empties
 * in tiempoBarra seconds. It then disables itself and posts elTiempoSeTermino carrying
 * numeroBarra, so listeners know which bar ran out.
 */
using UnityEngine;

public class controlTiempoBar : MonoBehaviour {
	public GameObject sprite;
	public float tiempoBarra=10;
	private float tiempoTranscurrido=0;
	private float tiempoTranscurridoDelta=0;
	private float scalaActual;
	private float deltaPorcion;
	private Vector3 escalaInicial;
	public bool habilitar;
	public int numeroBarra;

	public static float TiempoBarraExterno;

	void Start () {
		
		// A positive static TiempoBarraExterno is shared by all bars and overrides the inspector
		// time for bars that start afterwards.
		if (TiempoBarraExterno >0) {
			tiempoBarra = TiempoBarraExterno;
		}
		escalaInicial = sprite.transform.localScale;
		// Width lost per second; for example, width 2 over 10 s shrinks by 0.2 each second.
		deltaPorcion = escalaInicial.x/tiempoBarra;
		scalaActual = sprite.transform.localScale.x;

	}
	
	void Update () {
	
		if (habilitar) {

			if(tiempoBarra>=tiempoTranscurrido){

				tiempoTranscurridoDelta +=Time.deltaTime;

				if(scalaActual>0){

					// The last step stops the width at 0; the stop below applies on the next frame.
					scalaActual = Mathf.Max(0, sprite.transform.localScale.x -(deltaPorcion*Time.deltaTime));

					sprite.transform.localScale = new Vector3(scalaActual,sprite.transform.localScale.y,sprite.transform.localScale.z);
				}

				else{

					habilitar = false;
					indicadorEstado();
				}
			}
		}
	}
	public void configurarTiempo(float tiempoExterno)
	{
		print("TIEMPO ACTUAL DE LA BARRA "+tiempoExterno);
		// Changes only the time; the shrink rate stays as last computed in Start or resetBarra.
		tiempoBarra = tiempoExterno;
	}
	
	public void resetBarra(float tiempoExterno)
	{
		print("TIEMPO ACTUAL DE LA BARRA "+tiempoExterno);
		tiempoBarra = tiempoExterno;
		// Restores full width and recomputes the rate, without enabling the bar.
		tiempoTranscurrido=0;
		tiempoTranscurridoDelta = 0;
		sprite.transform.localScale = escalaInicial;
		deltaPorcion = escalaInicial.x/tiempoBarra;
		scalaActual = sprite.transform.localScale.x;
	}
	
	public void enableBarra(bool _habilitar)
	{	
		habilitar = _habilitar;
	}

	public void indicadorEstado()
	{
		NotificationCenter.DefaultCenter().PostNotification(this, "elTiempoSeTermino", numeroBarra);
	}
}
