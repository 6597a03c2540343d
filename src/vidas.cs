using UnityEngine;

public class vidas : MonoBehaviour {

	//Declaramos variable int VIDA 3 y demas variables GameObjects
	public GameObject corazon_1;
	public GameObject corazon_2;
	public GameObject corazon_3;

	public GameObject menu4;
	public GameObject Pnegra;
	public GameObject btnsonido;
	public GameObject btnpausa;

	private bool finalizar;
	private float seg = 1;


	public bool gameover = true;

	//int de gestion de puntos en remanentes
	public static int vida = 3;		

	void Start () 
	{
			
		ActualizarMvidas ();
	}
	
	void Update () 
	{
		ActualizarMvidas ();
		//Contador tiempo
		if (vida <= 0) {
			// Once lives reach 0, one second of scaled time passes before finalizar lets the
			// game-over menu open.
			seg -= Time.deltaTime;

			if (seg <= 0) {
				finalizar = true;
				seg = 1;
				
			}
			
		}
	}
	//Función ACTUALIZAR MVIDAS para controlar las vidas que quedan
	void ActualizarMvidas()
	{
		if (vida <= 2) 
		{
			corazon_3.SetActive (false);
		}
		if (vida <= 1) 
		{
			corazon_2.SetActive (false);
		}
		if (vida <= 0 && finalizar) 
		{
			corazon_1.SetActive (false);
			btnsonido.SetActive (false);
			btnpausa.SetActive (false);
			// A timeScale of 0 freezes the game. gameover ensures the music is stopped once, since
			// this runs every frame.
			Time.timeScale = 0;
			Pnegra.SetActive (true);
			menu4.SetActive (true);
			if (gameover) {
				Camera.main.audio.Stop ();
				gameover = false;
			}

		}
	}
}
