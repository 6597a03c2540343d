/*
 * Shows the lives left as three hearts, from the static vida that other scripts lower or set to 0.
 * Hearts 3 and 2 hide at 2 and 1 lives. At 0, a 1 s delay sets finalizar, and then the last heart
 * and buttons hide, time freezes and the game-over menu appears.
 */
using UnityEngine;

public class vidasOperamat : MonoBehaviour {
	
	//para vidas
		public GameObject corazon_1;
		public GameObject corazon_2;
		public GameObject corazon_3;
        public GameObject menu4;
		public GameObject Pnegra;
        
		public static int vida=3;
	
	//botones
		public GameObject btnsonido;
		public GameObject btnpausa;
	
	//time for gamever
		
		private bool finalizar;
		private float seg=1f;
	
	// Use this for initialization
	void Start () {
		
		ActualizarMvidas();
		
	}
	
	// Update is called once per frame
	void Update () {
		ActualizarMvidas();
		if(vida<=0){
			seg-=Time.deltaTime;
			if(seg<=0){
				finalizar=true;
				seg=1f;
			}
		}
	}
	
	//para vidas
	void ActualizarMvidas(){
		if(vida<=2){
            corazon_3.SetActive(false);
        }
        if(vida<=1){
            corazon_2.SetActive(false);
        }
        if(vida<=0 && finalizar==true){
            corazon_1.SetActive(false);
			btnsonido.SetActive(false);
			btnpausa.SetActive(false);
			Time.timeScale=0;

            Pnegra.SetActive(true);
			menu4.SetActive(true);
        }
	}
}
