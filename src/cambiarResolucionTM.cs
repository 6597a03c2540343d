/*
 * Forces landscape-left orientation in Awake, then in Start switches to portrait when nombreJuego
 * is tapMathRestas; Awake runs first, so the portrait choice wins.
 */
using UnityEngine;

public class cambiarResolucionTM : MonoBehaviour {

	public string nombreJuego;
	// Use this for initialization
	
	void Awake () {
		Screen.autorotateToLandscapeLeft= true;
		  Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
	void Start () 
	{
		if(nombreJuego =="tapMathRestas")
		{
			Screen.autorotateToLandscapeLeft = false;
			Screen.autorotateToPortrait =true;
			Screen.orientation = ScreenOrientation.Portrait;
		
		}

	}

}
