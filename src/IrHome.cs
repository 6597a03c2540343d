/*
 * Home button: reads the name of the scene now loaded and resets the static lives, scores and
 * level counters of that scene's game, so it starts fresh next time. It then loads the Home scene
 * after a short delay. Only one branch of the else-if chain runs; the tapMathRestas check is a
 * separate if that also forces landscape-left orientation.
 */
using UnityEngine;

public class IrHome : MonoBehaviour {
	string nombreJuego;

	 void OnMouseDown()
	{
		nombreJuego = Application.loadedLevelName;
		
		////////////////VIAJE AL HOGAR
		if (nombreJuego == "iniciobus") 
		{
			VidasBusEscolar.vida = 3;
			Time.timeScale =1;
		}
		
		/////////////////RESTAURANTE CARNES
		else if (nombreJuego == "RestauranteCarnes") {
			
			Time.timeScale =1;
			Tiemporeloj.vel = 1;
			vidasCarnes.vida = 3;
		}
		
		//////////////PEAJE
		else if (nombreJuego == "Peaje") {
			
			PuntajePeaje.puntuacion = 0;
			Activabarraro.tiemp0disminuir = 1;
			Time.timeScale =1;
			vidasPeaje.vida = 3;
		}
		
		/////////////////GRANJA
		else if (nombreJuego == "Gamegranja") {
			
			ControlPuntuacion.puntuacion = 0;
			Time.timeScale =1;
			vidasGranja.vida = 3;
			DesactivarmeGranja.globalvar=0;
			CtrlGeneralGranja.activarnivel = 0;
		}
		
		///////////////CUPCAKES
		else if (nombreJuego == "EmpacadoraCupcakes") {
			
			PuntuacionCupcakes.puntuacion = 0;
			vidasCupcakes.vida = 3;
			Time.timeScale =1;
			ControlGeneralCupcakes.Seleccionivel = 0;
			
		}
		
		//////////////COMIDAS RAPIDAS
		else if (nombreJuego== "Game-comidasrapidas") {
			
			vidasJalbevo.vida = 3;
			Time.timeScale =1;
			PuntajeJalbevo.puntuacion = 0;
			CtrlGeneralcomidasrapidas.SeleccionNivel = 0;
			CtrlGeneralcomidasrapidas.habilitarclick= true;
			
		}
		
		/////??POTENCIAS
		else if (nombreJuego== "Gamepotencia") {
			Time.timeScale =1;
			PuntosPotenciacion.Puntospotenciac = 0;
		}
		
		////////////////QUIEN PESA MAS
		else if (nombreJuego== "GameQuienpesamas") {
			Time.timeScale =1;
			// Clears every saved PlayerPrefs key of the whole app, not just this game's.
			PlayerPrefs.DeleteAll ();
			CtrlInicio.varboolean = true;
			
		}
		
		//////////////GRANJA DIVISION
		else if (nombreJuego== "granjadivisiongame") {
			Time.timeScale =1;
			PuntajeZENRATIA.puntuacion = 0;
			vidas.vida = 3;
		}
		
		//////////////OPERAMAT
		else if (nombreJuego== "OPERAMAT") {
			vidasOperamat.vida = 3;
			PuntajeOPERAMATMULTI.puntuacion = 0;
			controlJuegoOPERAMATMULTI.puntuacion = 0;
		}
		
		//////////////SUPER TUTIFRI
		else if (nombreJuego== "Tutifri") {
			CGsuperTutifri.nivelActual = 0;
		}
		
		//////////////POLLOS
		else if (nombreJuego== "Pollos") {
			Tiemporeloj.vel = 1;
		}
		/////////////TAP
		if (nombreJuego== "tapMathRestas") {
			Time.timeScale = 1;
			Screen.autorotateToLandscapeLeft=true;
			Screen.orientation= ScreenOrientation.LandscapeLeft;
			
		}
		////////////// VA A HOME
		Time.timeScale =1;
		Invoke("cargarEscena",0.35f);
	}
	void cargarEscena()
	{
		Application.LoadLevel ("Home");
	}
}
