/*
 * Shows the shared static vida on three hearts every frame. Once vida reaches 0, a one-second
 * countdown sets finalizar; then the last heart and both buttons are hidden, time is frozen and
 * the end menu is shown.
 */
using UnityEngine;

public class vidasJalbevo : MonoBehaviour {

	/// <summary>
	/// Static, so every instance shares it and it keeps its value across scene loads unless
	/// something resets it.
	/// </summary>
	public static int vida = 3;
	public GameObject corazon_1;
    public GameObject corazon_2;
    public GameObject corazon_3;
	public GameObject menu4;
	public GameObject Pnegra;
	public GameObject btnsonido;
	public GameObject btnpausa;

	private float seg =1;
	private bool finalizar;
	void Start () {

		ActualizarMvidas ();
			
	}
	
	// Update is called once per frame
	void Update () {
		ActualizarMvidas ();
			
		if (vida <= 0) 
		{
			// The countdown uses scaled time, so after timeScale is set to 0 it stops advancing.
			seg-=Time.deltaTime;

			if(seg<=0)
				{
					finalizar=true;
					seg=1;						
				}
		}
	}

		private void ActualizarMvidas()
		{
			if (vida <= 2) 
			{
            	corazon_3.SetActive(false);

        	}
        
			if (vida <= 1) 
			{
            	corazon_2.SetActive(false);
        	}

			if (vida <= 0 && finalizar) 
			{
            	corazon_1.SetActive(false);
				btnsonido.SetActive(false);
				btnpausa.SetActive(false);				
				Time.timeScale=0;				
				Pnegra.SetActive(true);	
				menu4.SetActive(true);			
        	}	
		}
}
