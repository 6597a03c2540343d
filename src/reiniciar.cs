/*
 * Restart button: resets the static lives, scores and level counters of the game named in
 * nombreJuego, the same resets as the Home button, and reloads that scene at once. The name is set
 * per button rather than read from the loaded scene, and there is no orientation branch for
 * tapMathRestas.
 */
using UnityEngine;

public class reiniciar : MonoBehaviour {
	
	public string nombreJuego;

	void Start () {
	
	}

	void Update () {
	
	}

	void OnMouseDown()
	{
		
		///////////////////// BUS ESCOLAR
		if (nombreJuego == "iniciobus") 
		{
			VidasBusEscolar.vida = 3;
			Time.timeScale = 1;
		}
		
		//////////////////// RESTAURANTE CARNES
		else if (nombreJuego == "RestauranteCarnes") {
			
			Time.timeScale = 1;
			Tiemporeloj.vel = 1;
			vidasCarnes.vida = 3;
		}
		
		//////////////////// PEAJE
		else if (nombreJuego == "Peaje") {
			
			PuntajePeaje.puntuacion = 0;
			Activabarraro.tiemp0disminuir = 1;
			Time.timeScale = 1;
			vidasPeaje.vida = 3;
		}
		
		////////////////// GRANJA
		else if (nombreJuego == "Gamegranja") {
			
			ControlPuntuacion.puntuacion = 0;
			Time.timeScale = 1;
			vidasGranja.vida = 3;
			DesactivarmeGranja.globalvar = 0;
			CtrlGeneralGranja.activarnivel = 0;
		}
		
		///////////////// CUPCAKES
		else if (nombreJuego == "EmpacadoraCupcakes") {
			
			PuntuacionCupcakes.puntuacion = 0;
			vidasCupcakes.vida = 3;
			Time.timeScale = 1;
			ControlGeneralCupcakes.Seleccionivel = 0;
			
		}
		
		//////////////// COMIDAS RAPIDAS
		else if (nombreJuego == "Game-comidasrapidas") {
			
			vidasJalbevo.vida = 3;
			Time.timeScale = 1;
			PuntajeJalbevo.puntuacion = 0;
			CtrlGeneralcomidasrapidas.SeleccionNivel = 0;
			CtrlGeneralcomidasrapidas.habilitarclick = true;
			
		}
		
		//////////////// POTENCIAS
		else if (nombreJuego == "Gamepotencia") {
			Time.timeScale = 1;
			PuntosPotenciacion.Puntospotenciac = 0;
		}
		
		//////////////// QUIEN PESA MAS
		else if (nombreJuego == "GameQuienpesamas") {
			
			Time.timeScale = 1;
			// Deletes every saved PlayerPrefs key of the app.
			PlayerPrefs.DeleteAll ();
			CtrlInicio.varboolean = true;
			
		}
		
		/////////////// GRANJA DIVVISION
		else if (nombreJuego == "granjadivisiongame") {
			
			Time.timeScale = 1;
			PuntajeZENRATIA.puntuacion = 0;
			vidas.vida = 3;
		}
		
		//////////// OPERAMAT
		else if (nombreJuego == "OPERAMAT") {
			vidasOperamat.vida = 3;
			PuntajeOPERAMATMULTI.puntuacion = 0;
			controlJuegoOPERAMATMULTI.puntuacion = 0;
		}
		
		//////////// SUPER TUTIFRI
		else if (nombreJuego == "Tutifri") {
			CGsuperTutifri.nivelActual = 0;
		}
		
		//////////// POLLOS
		else if (nombreJuego == "Pollos") {
			Tiemporeloj.vel = 1;
		}
		
		//////////// SE VUELVE A CARGAR LA ESCENA
		Time.timeScale = 1;
		// Loads by name; the name must match a scene included in the build.
		Application.LoadLevel (nombreJuego);
		
	}
}
