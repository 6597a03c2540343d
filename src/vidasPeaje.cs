using UnityEngine;

public class vidasPeaje : MonoBehaviour {
	
	public static int vida;
	public GameObject corazon_1;
	public GameObject corazon_2;
	public GameObject corazon_3;
	public GameObject menu4;//menu de reportes
	public GameObject Pnegra;

	public GameObject btnsonido;
	public GameObject btnpausa;
	public GameObject detenertrafico;
	private bool perdio=true;
	private bool perdio2=true;

	private float seg=1f;
	// Use this for initialization
	void Start () {
		vida=3;
		ActualizarMvidas();
	}//Start
	
	// Update is called once per frame
	void Update () {
		// Runs every frame, so lives lost by other scripts show right away.
		ActualizarMvidas();
		
		if (perdio == false) {
			seg-=Time.deltaTime;
			if(seg <=0)
			{
				perdio = true;
				perdio2=false;
				
				seg = 1f;
			}//if(seg <=0)
		}//if(perdio == false)
	}//Update
	
	/// <summary>
	/// Hearts hide as lives drop. At zero, the game-over menu waits one second, through perdio and
	/// perdio2, before freezing time.
	/// </summary>
	void ActualizarMvidas() {
		//dibujar vidas
		if (vida <= 2) 
		{
			corazon_3.SetActive (false);
		}//if
		if (vida <= 1) 
		{
			corazon_2.SetActive (false);
		}//if
		if (vida <= 0) 
		{
			corazon_1.SetActive(false);
			perdio=false;
			
			if(perdio2==false){
				//desactivar iconos
				detenertrafico.SetActive(false);
				btnsonido.SetActive(false);
				btnpausa.SetActive(false);
				
				
				Time.timeScale = 0;//detener el tiempo del juego
				Pnegra.SetActive(true);
				menu4.SetActive(true);
			}//if
		}//if
	}//metodo ActualizarMvidas
}//vidasPeaje
