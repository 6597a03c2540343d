/*
 * Runs a ten-level multiplication game through notifications. verificarCuadros adds each reported
 * value to a counter. When the counter matches the level's required hits, it posts points,
 * advances the level and restarts the timer. The transition swaps the level object and its number
 * 4 s later. After level 10, the final scene appears only if the score is exactly 100, and 6 s
 * after that lives drop to 0, ending the game.
 */
using UnityEngine;

public class controlJuegoOPERAMATMULTI : MonoBehaviour {
	
	//para tiempo
		public GameObject tiempo;
		private bool activarnivelfinal;
	//para vidas
		public GameObject menupuntaje;

	//para puntuacion y Niveles
		public static int puntuacion=0;
		public GameObject[] niveles;
		private int[] Arrposition = {1,2,3,4,5};
		
		private Vector3 posicionInicial;
		private Vector3 posicionFinal;
		
		/// <summary>
		/// Hits needed for each level, indexed by nivelActual 0-9.
		/// </summary>
		private int[] AciertosXnivel = {1,1,2,2,2,2,2,3,3,3};
		private int counter;

		private int nivelActual;
		public GameObject animlevel;
		public GameObject[] numerosNiveles;
		private int contadornumerolevel;
		public TextMesh reloj;
		public GameObject final;
		public TextMesh marcador;
		public TextMesh marcadorpuntajeF;

		// Use this for initialization
		void Start () {
				contadornumerolevel=0;
				Invoke("desactivartransicion",3);
			
			
			NotificationCenter.DefaultCenter().AddObserver(this, "verificarCuadros");
			ActualizarMarcador();
			NotificationCenter.DefaultCenter().AddObserver(this, "IncrementarPuntos");
		}
		
		// Update is called once per frame
		void Update () {
			
			
		}
		private void verificarCuadros( Notification notification ){
            int objeto = (int)notification.data;
				counter=counter+objeto;
				    print ("valor del contador = "+counter);
				    print ("El Nivel Actual es = "+nivelActual);
			    // Needs an exact match, so a report that jumps from 1 to 3 when 2 are needed does
			    // not advance the level.
			    if(counter==AciertosXnivel[nivelActual]){
				NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos",1);
				nivelActual=nivelActual+1;
				counter=0;
				
				if(nivelActual>=10){
					Invoke("finjuego",2);
				}
				else{
					
					Invoke("transicionNivel",1);
					
					contadornumerolevel=contadornumerolevel+1;
					Invoke("desactivartransicion",2);
				}

				// With data 1, timeOPERAMATMULTI resets its countdown to 63 s and starts it again.
				NotificationCenter.DefaultCenter().PostNotification (this, "tiempolimitado", 1);
				NotificationCenter.DefaultCenter().PostNotification (this, "reiniciartiempo", 1);
			}
		}
		private void transicionNivel(){
			//animacion nivel 
				Invoke("siguienteNivel",3);
				animlevel.SetActive(false);
		}
		private void siguienteNivel(){
				reloj.renderer.enabled=true;
				
				// nivelActual has already been incremented, so this hides the previous level and
				// shows the new one. Both arrays need 10 entries.
				numerosNiveles[nivelActual-1].SetActive(false);
				numerosNiveles[nivelActual].SetActive(true);
				animlevel.SetActive(true);
				
				niveles[nivelActual-1].SetActive(false);
				niveles[nivelActual].SetActive(true);
		}

		private void IncrementarPuntos(Notification notificacion){
			int puntos = (int) notificacion.data;
			// Each level adds the posted 1 plus 9, so 10 per level, and ten levels reach the 100
			// that unlocks the final scene.
			puntuacion= puntuacion+puntos+9;
			ActualizarMarcador();
			reloj.renderer.enabled=false;
			
			if(puntuacion == 100){
				//desactivar barradetiempo
				tiempo.SetActive(false);
				activarnivelfinal=true;
			}
		}
		
		private void ActualizarMarcador(){
			marcador.text = puntuacion.ToString();
			marcadorpuntajeF.text= puntuacion.ToString();
		}

	
		private void finjuego(){
			if(activarnivelfinal==true){
				//activar nivel final
					final.SetActive(true);	
				Invoke("puntajefinal",6);
			}
		}
		
		private void puntajefinal(){	
			// Setting the shared lives to 0 makes vidasOperamat run its game-over after its 1 s
			// delay.
			vidasOperamat.vida=0;
		}
		
		private void desactivartransicion(){
		}
}	
