using UnityEngine;

public class timeOPERAMATMULTI : MonoBehaviour {

	//para el tiempo
		private float seg2;
		public TextMesh tiempo;
		private bool varbool=true;
		private bool iniciartiempo=true;
	
	// Use this for initialization
	void Start () {
		
		// The countdown starts at 63 seconds and returns to the same value on every reset.
		seg2=63f;
		NotificationCenter.DefaultCenter().AddObserver(this, "reiniciartiempo");
		
		
	}
	
	// Update is called once per frame
	void Update () {
		if(iniciartiempo){
			seg2-=Time.deltaTime;
			ActualizarTiempo();
		}
			
		// This fires once when about one second is left. varbool keeps lives from being zeroed
		// again on later frames.
		if(seg2<=1f && varbool==true){
				//permisos para terminar la animacion de que se acabo el tiempo
				vidasOperamat.vida=0;
				varbool=false;
			}	
	}
	
	
	//para tiempo
	void ActualizarTiempo(){
		int stiempo= (int) seg2;
		tiempo.text=stiempo.ToString();
	}
	
	/// <summary>
	/// Data 1 restarts the countdown at 63. Data 2 stops it and shows zero.
	/// </summary>
	void reiniciartiempo(Notification notificacion){
		int sitio = (int) notificacion.data;
		if(sitio==1){
			seg2=63f;
			iniciartiempo=true;
			varbool=true;
		}
		if(sitio==2){
			seg2=0;
			ActualizarTiempo();
			iniciartiempo=false;
		}
		
	}
}
