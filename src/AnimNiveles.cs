using UnityEngine;
using System.IO.Ports;

/// <summary>
/// Plays the level intro for the chosen level, then turns on the customers and switches itself off.
/// </summary>
public class AnimNiveles : MonoBehaviour 
{
	public GameObject[] numeroNivel; //muestra el nivel en que esta
	public GameObject Losclientes; //se desactiviva para que no salgan todos los cliente
	public GameObject VentanaAnim; //se activa para que el cliente salga por la ventana
	public GameObject VentanaAbierta; //desactivar la ventana
	public GameObject VentanaCerrada; //desactivar la ventana cerrada
	public GameObject AnimFinal;  //se activa la anim final
	public GameObject imaAnim; // imagen de la animacion
    public GameObject Menupuntaje;	

	//variables que hacen la espera con tiempo 
	private bool abrirVentana;
	private bool esperandoAnim;
	private bool ActivarFinal;
	/// <summary>
	/// Time in seconds before the window opens after the level number is shown; reset to 2.5 after
	/// each use.
	/// </summary>
	private float Segun2=2.5f;
	private float Seg3=5f;
	
	// Use this for initialization
	void Start () 
	{
		ActivarFinal=false;
		imaAnim.SetActive (true);
		
	}


	// Update is called once per frame
	void Update () 
	{
			if (esperandoAnim) 
			{
				// Only counts while this object is active; it turns itself off after the delay.
				Segun2-=Time.deltaTime;
				if(Segun2 <= 0)
				{
							
						if (abrirVentana) 
						{
								VentanaAnim.SetActive(true);
								VentanaCerrada.SetActive(false);
							abrirVentana=false;
						}
						
					Losclientes.SetActive(true);
					this.gameObject.SetActive(false);
						Segun2=2.5f;
					esperandoAnim=false;
				}
			}
		
			//llama el metodo animar niveles
			AnimarNiveles ();
			
			if (ActivarFinal) 
			{
				Seg3-=Time.deltaTime;
				if(Seg3 <= 0)
				{
					// Freezes the game 5 s after the final animation starts, then shows the score
					// menu.
					Time.timeScale = 0;
					Menupuntaje.SetActive(true);
					ActivarFinal=false;
				}
			}
	}
	
	public void AnimarNiveles ()
	{
			//dependiendo del nivel se ejecuta los procesos de niveles
			switch (CtrlGeneralcomidasrapidas.SeleccionNivel)
			{
				case 0:{ 
						//inicia la animacion del nivel 1
						numeroNivel[0].SetActive(true);
						abrirVentana=true;
						esperandoAnim=true;
				}break;
				case 1:{
					//se desactivan las ventanas cerradas y se activan las abiertas tambien se prepara la sgte aparicion
						ActivaVariables();
				}break;
				case 2: {//muestra el numero del nivel
						abrirVentana=true;
						
						esperandoAnim=true;
						numeroNivel[1].SetActive(true);
				}break;
				case 3: {
					ActivaVariables();
				}break;
				
				case 4: {
					ActivaVariables();
				}break;
				case 5: {
						abrirVentana=true;
						esperandoAnim=true;
						numeroNivel[2].SetActive(true);
				}break;
				
				case 6: {ActivaVariables();
						
				}break;
				case 7: {ActivaVariables();
						
				}break;
				case 8: {
					abrirVentana=true;
					esperandoAnim=true;
					numeroNivel[3].SetActive(true);
				}break;
				case 9: {ActivaVariables();
						
				}break;
				case 10: { ActivaVariables();
						
				}break;
				case 11: {
					abrirVentana=true;
					esperandoAnim=true;
					
					numeroNivel[4].SetActive(true);
				}break;
				case 12: {
					ActivaVariables();
					
				}break;
				case 13: { ActivaVariables();
						
				}break;
				// Level 14 never turns this object off, so Update keeps counting Seg3 down.
				case 14: {
					//pinta en pantalla que es el nivel final y activa las variables 
					esperandoAnim=false;
					imaAnim.SetActive (false);
					ActivarFinal=true;
					AnimFinal.SetActive(true);
				}break;
			}
	}
	
	//funcion axuiliar
	private void ActivaVariables ()
	{
		VentanaCerrada.SetActive(false);
		VentanaAbierta.SetActive(true);
		//Inicia el spawn del cliente
		Losclientes.SetActive(true);
		this.gameObject.SetActive(false);
	}
	
	
}
