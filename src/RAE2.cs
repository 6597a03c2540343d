using UnityEngine;
using System.Linq;

//---------------Clase para la escena 2-------------//
public class RAE2 : MonoBehaviour {
	/// <summary>
	/// Created with new on a MonoBehaviour, so it has no GameObject; only its layout and GUI
	/// helpers are used.
	/// </summary>
	Operations OperationsScene = new Operations();
	
	//---------------Imagen del Loading del nivel------------------//
	public Texture textureLoading;
	//---------------Vector de GameObjects utilizados para ocultar algunos modelos-------------------//
	public GameObject[] objects = new GameObject[6];
	//---------------Estilos para los botones de rotacion para los modelos y pantalla en blanco------//
	public GUIStyle[] StylesButtonsRotation = new GUIStyle[5];
	public GUIStyle StyleGoMenu;
	//---------------Estilos para los botones de instrucciones------------------------------//
	public GUIStyle[] StylesPreviousNext;
	//---------------Texture para las instrucciones------------------//
	public Texture[] TextureInstructions, TextureTextAnswers, TexturesFigures;
	//---------------sonidos------------------//
	public AudioClip audioButtonScene;
	public AudioClip audioInstructions;
	//------------Capas de las vistas para los texturas, imagen de loading, rotacion, label y tiempo-----------// 
	GUITexture fondo,Instructions, FiguresQuestions, TextAnswer;
	//---------------Operacion asincronica para cargar el siguiente nivel--------------------//
	AsyncOperation asyncoper;
	//------------------Boolean para saber si comenzar el nivel o estar en un proceso de Carga de nivel--------------//
	bool isLoading;
	/// <summary>
	/// Counts instruction pages shown; it passes the last index once instructions finish.
	/// </summary>
	int ContInstruction;
	Texture[] Textures;
	
	//---------------Va a disparar el comienzo del nivel-----------------//
	void Start () {
		//----------Buscar todas las Capas de texturas-------------------//
		fondo = FindObjectsOfType(typeof(GUITexture)).OfType<GUITexture>().First(x => {return x.name == "fondo";});
		// First throws if the scene has no GUITexture with this exact name.
		Instructions = FindObjectsOfType(typeof(GUITexture)).OfType<GUITexture>().First(x => {return x.name == "Instructions";});
		TextAnswer = FindObjectsOfType(typeof(GUITexture)).OfType<GUITexture>().First(x => {return x.name == "TextAnswer";});
		FiguresQuestions = FindObjectsOfType(typeof(GUITexture)).OfType<GUITexture>().First(x => {return x.name == "FiguresQuestions";});
		//----------Ocultar los modelos que no estan en el nivel------------//
		for (int i = 0; i < 6; i++) {
			// LevelCurrent is 1-based and must be 1..6, since objects holds six entries and all
			// others are disabled.
			if(i != CustomButtons.LevelCurrent-1){//hacer desactive el model en la escena
				objects[i].SetActive(false);//todos los model en false las que no este en el nivel
			}
		}

		Textures = TextureInstructions;
		// Levels after the first show only the opening instruction page.
		if(CustomButtons.LevelCurrent > 1){
			Textures = new Texture[1];
			Textures[0] = TextureInstructions.First();
		}
		Instructions.texture = Textures [0];
	}

	//---------------Lo que se va a esta ejecutando por cada frame-------------------//
	void Update () {
		Instructions.pixelInset = OperationsScene.GetRectInstructions(Screen.width,Screen.height);//dimension del boton de instrucciones
		//------------Calculos de las dimensiones-----------//
		float widthTextAnswer = Screen.width/2.1f;
		float  heightTextAnswer = Screen.height/10;
		Rect rectTextAnswer = new Rect(Screen.width-widthTextAnswer-3,Screen.height-heightTextAnswer-3,widthTextAnswer,heightTextAnswer);
		//-----------------Definir en la capa la dimension-------------------//
		TextAnswer.pixelInset = rectTextAnswer;
	}

	//---------------Lo que se va a dibujar en la GUI--------------------//
	void OnGUI(){
		//-------------Buttons para activar la carga de la escena desde un principio-------------------//
		if(Instructions.texture == null && !isLoading){
			// The menu and rotation controls appear only after instructions end (texture null) and
			// while no load is running.
			ToGoMenu();
			//-----------Botones de rotacion-----------------------//
			OperationsScene.ButtonsRotation(ControlScene1.MarkerActive, CustomButtons.LevelCurrent-1,ref objects,StylesButtonsRotation);//botones de opciones de rotacion
		}
		//--------------Botones de las intrucciones----------------//
		OperationsScene.ButtonsInstructions(ref ContInstruction, Textures, StylesPreviousNext, isLoading, ref Instructions, PlaySound(audioInstructions), audioInstructions, Method);
	}

	//---------------Tomar el click-------------------//
	System.Action<AudioClip> PlaySound(AudioClip sound){
		// The argument is ignored; the clip captured here is what plays.
		return (AudioClip a) => audio.PlayOneShot(sound);
	}
	
	//-------------Metodo para poner la imagen de comenzar un nuevo nivel------------//
	void Method(){
		// Runs once when the last instruction page is passed, showing this level's figure and
		// answer text.
		FiguresQuestions.pixelInset = OperationsScene.GetRectFigureQuestion(Screen.height);
		TextAnswer.texture= TextureTextAnswers[CustomButtons.LevelCurrent-1];
		FiguresQuestions.texture = TexturesFigures[CustomButtons.LevelCurrent-1];
	}
	
	//------------Ir al menú--------------//
	void ToGoMenu(){
		if(GUI.Button( OperationsScene.GetRectBack(Screen.height),string.Empty,StyleGoMenu)){
			audio.PlayOneShot(audioButtonScene);
			// The background is sized to the full screen only here, just before the loading image
			// is placed on it.
			fondo.pixelInset=new Rect(0,0,Screen.width,Screen.height);
			isLoading = true;
			OperationsScene.Navegate(ref asyncoper, ref fondo, textureLoading, "MenuE1");
		}
	}
}
