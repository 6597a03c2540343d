using UnityEngine;
using System.Linq;

//-------------Clase para el nivel 3--------------//
public class RAE3 : MonoBehaviour {
	Operations OperationsScene = new Operations();
	//---------------Variables de Unity-----------------//
	//---------------Imagen del Loading del nivel------------------//
	public Texture textureLoading;
	//---------------Vector de GameObjects utilizados para ocultar algunos modelos-------------------//
	public GameObject[] objects;
	//---------------Modelos que se rotan con los botones-------------------//
	public GameObject[] Models = new GameObject[6];
	//---------------Estilos para los botones de rotacion para los modelos y pantalla en blanco------//
	public GUIStyle[] StylesButtonsRotation = new GUIStyle[5];
	//---------------Estilos para los botones de instrucciones------------------------------//
	public GUIStyle StyleGoMenu;
	public GUIStyle[] StylesPreviousNext;
	//---------------Estilos de las imagenes incorrectas--------------------------//
	public GUIStyle[] StyleOptionFrente = new GUIStyle[6], StyleOptionArribaIncorrect, StyleOptionLadoIncorrect, StyleOptionFrenteIncorrect;
	//---------------Estilos de los botones en incorrectos-----------------------//
	public GUIStyle[] StyleOptionArriba, StyleOptionLado;
	//---------------Texturas de los botones en incorrectos----------------------//
	public Texture[] TextureActiveArribaIncorrect = new Texture[6];
	//---------------Texturas de las intrucciones----------------------//
	public Texture[] TextureInstructions, TextureActiveFrente, TextureActiveLado, TextureActiveArriba;
	//---------------Texturas de las imagenes incorrectas--------------------------//
	public Texture[] TextureTextModes = new Texture[2], TextureActiveFrenteIncorrect, TextureActiveLadoIncorrect;
	//---------------Estilos de los botones en incorrecto-----------------------//
	public GUIStyle[] StyleButtonChangeOption = new GUIStyle[2];
	//---------------Sonidos-------------------//
	public AudioClip audioButtonScene, audioInstructions;
	
	//------------Capas de las vistas para los texturas, imagen de loading, rotacion, label y tiempo-----------// 
	GUITexture fondo, Instructions, Modes;
	//---------------Operacion asincronica para cargar el siguiente nivel--------------------//
	AsyncOperation asyncoper;
	//--------------Crear los arreglos de los rectangulos-----------------//
	Rect[] rects;
	//------------------Boolean para saber si comenzar el nivel o estar en un proceso de Carga de nivel--------------//
	bool isLoading, rotateFront,isButtonShowCorrect;
	/// <summary>
	/// ContInstruction tracks instruction pages as in the shared helper; idObject is not read in
	/// this class.
	/// </summary>
	int idObject, ContInstruction;
	/// <summary>
	/// Each array holds the normal textures for front, side and top of the current level, in that
	/// order.
	/// </summary>
	Texture[] TextureNormalCorrect = new Texture [3], TextureNormalIncorrect = new Texture[3], Textures;
	
	//---------------Va a disparar el comienzo del nivel-----------------//
	void Start () {
		//----------Buscar todas las Capas de texturas-------------------//
		fondo = FindObjectsOfType(typeof(GUITexture)).OfType<GUITexture>().First(x => {return x.name == "fondo";});
		Instructions = FindObjectsOfType(typeof(GUITexture)).OfType<GUITexture>().First(x => {return x.name == "Instructions";});
		Modes = FindObjectsOfType(typeof(GUITexture)).OfType<GUITexture>().First(x => {return x.name == "Modes";});
		//-----------Guardar los Style en el incorrecto y correcto-------------//
		SaveStyleNormal (ref TextureNormalCorrect, StyleOptionFrente, StyleOptionLado, StyleOptionArriba);
		// Must run before any option press, because pressing swaps backgrounds and these copies
		// are how unselected buttons are restored.
		SaveStyleNormal (ref TextureNormalIncorrect, StyleOptionFrenteIncorrect,StyleOptionLadoIncorrect,StyleOptionArribaIncorrect);
		//----------Ocultar los modelos que no estan en el nivel------------//
		for (int i = 0; i < 6; i++) {
			if(i != CustomButtons.LevelCurrent-1){//hacer desactive el model en la escena
				objects[i].SetActive(false);//todos los model en false las que no este en el nivel
			}
		}

		Textures = TextureInstructions;
		if(CustomButtons.LevelCurrent > 1){
			Textures = new Texture[1];
			Textures[0] = TextureInstructions.First();
		}
		Instructions.texture = Textures [0];
	}

	//---------------Metodo para guardar las texturas de acuerdo al nivel-----------------------//
	void SaveStyleNormal(ref Texture[] Textures,GUIStyle[] Style1,GUIStyle[] Style2, GUIStyle[] Style3){
		// Index 0 is front, 1 side, 2 top; GuiButtonOptions relies on this order.
		Textures[0] = Style1[CustomButtons.LevelCurrent-1].normal.background;
		Textures[1] = Style2[CustomButtons.LevelCurrent-1].normal.background;
		Textures[2] = Style3[CustomButtons.LevelCurrent-1].normal.background;
	}

	//---------------Lo que se va a esta ejecutando por cada frame-------------------//
	void Update () {
		// Resized every frame so a screen size change keeps the layers aligned.
		fondo.pixelInset = new Rect(0,0,Screen.width,Screen.height);//tamaño de la capa de fondo
		Instructions.pixelInset = OperationsScene.GetRectInstructions(Screen.width,Screen.height);//dimension del boton de instrucciones
		// rects is rebuilt here before OnGUI reads indices 0, 1, 2, 4.
		rects = OperationsScene.GetRectOptionButtonsE3(Screen.width,Screen.height);
		Modes.pixelInset = rects [5];
	}

	//---------------Lo que se va a dibujar en la GUI--------------------//
	void OnGUI(){
		//-------------Buttons para activar la carga de la escena desde un principio-------------------//
		if(Instructions.texture == null && !isLoading){
			ToGoMenu();
			//-----------Botones de rotacion-----------------------//
			OperationsScene.ButtonsRotation(ControlScene1.MarkerActive, CustomButtons.LevelCurrent-1,ref Models,StylesButtonsRotation);//botones de opciones de rotacion
			//-------------Botones de opciones incorrectas-------------------//
			ButtonsOptions();
		}
		//--------------Botones de las intrucciones----------------//
		OperationsScene.ButtonsInstructions(ref ContInstruction, Textures, StylesPreviousNext, isLoading, ref Instructions, PlaySound(audioInstructions), audioInstructions, Method);
	}
	
	//---------------Tomar el click-------------------//
	System.Action<AudioClip> PlaySound(AudioClip sound){
		return (AudioClip a) => audio.PlayOneShot(sound);
	}

	//------------Metodo para la imagen del mode-------------------//
	void Method(){
		// The correct-set mode label is shown first once instructions end, though the buttons
		// start on the incorrect set.
		Modes.texture = TextureTextModes[1];
	}

	//------------Ir al menú--------------//
	void ToGoMenu(){
		if(GUI.Button(OperationsScene.GetRectBack(Screen.height),string.Empty,StyleGoMenu)){
			audio.PlayOneShot(audioButtonScene);
			isLoading = true;
			OperationsScene.Navegate(ref asyncoper,ref fondo,textureLoading,"MenuE1");
		}
	}
	//---------Botones de opciones incorrectas-------//
	void ButtonsOptions(){
		// Applies to the mode and option buttons, overriding what the rotation buttons set.
		GUI.enabled = ControlScene1.MarkerActive;
		//-------------------Botones en incorrecto--------------//
		if(!isButtonShowCorrect){
			ChangeMode (0, true);
			GuiButtonOptions(ref StyleOptionFrenteIncorrect, ref StyleOptionLadoIncorrect, ref StyleOptionArribaIncorrect, TextureActiveFrenteIncorrect, TextureActiveLadoIncorrect, TextureActiveArribaIncorrect, TextureNormalIncorrect);
		}
		//--------------Botones en correcto------------------//
		else if(isButtonShowCorrect){
			ChangeMode (1, false);
			GuiButtonOptions(ref StyleOptionFrente, ref StyleOptionLado, ref StyleOptionArriba, TextureActiveFrente, TextureActiveLado, TextureActiveArriba, TextureNormalCorrect);
		}
	}

	//------------Botones de cambio de respuesta--------------//
	void ChangeMode(int num, bool mode){
		if (GUI.Button(rects [4], string.Empty, StyleButtonChangeOption [num])) {
			audio.PlayOneShot(audioButtonScene);
			isButtonShowCorrect = mode;
			Modes.texture = TextureTextModes[num];
		}
	}

	//----------------Botones de opciones------------------------// 
	void GuiButtonOptions(ref GUIStyle[] StylesOptionsFrente, ref GUIStyle[] StylesOptionsLado, ref GUIStyle[] StylesOptionArriba, Texture[] TexturesActiveFrente, Texture[] TexturesActiveLado, Texture[] TexturesActiveArriba, Texture[] TexturesNormal){
		if (GUI.Button (rects [0], string.Empty, StylesOptionsFrente [CustomButtons.LevelCurrent - 1])) {
			audio.PlayOneShot(audioButtonScene);
			OperationsScene.ChangeStylesButtonsOptions(ref StylesOptionsFrente, ref StylesOptionsLado, ref StylesOptionArriba, CustomButtons.LevelCurrent - 1, TexturesActiveFrente, TexturesNormal[1], TexturesNormal[2]); 
			// Each view sets a fixed model rotation and turns the marker object to face this
			// object's transform; the earlier manual rotation is replaced.
			Models [CustomButtons.LevelCurrent - 1].transform.localRotation = Quaternion.Euler (0, 180, 0);
			objects [CustomButtons.LevelCurrent - 1].transform.LookAt(this.transform);
		}
		if (GUI.Button (rects [1], string.Empty, StylesOptionsLado[CustomButtons.LevelCurrent - 1])) {
			audio.PlayOneShot(audioButtonScene);
			OperationsScene.ChangeStylesButtonsOptions(ref StylesOptionsLado, ref StylesOptionsFrente, ref StylesOptionArriba, CustomButtons.LevelCurrent - 1, TexturesActiveLado, TexturesNormal[0], TexturesNormal[2]); 
			Models [CustomButtons.LevelCurrent - 1].transform.localRotation = Quaternion.Euler (0, 270, 0);
			objects [CustomButtons.LevelCurrent - 1].transform.LookAt(this.transform); 
		}
		if (GUI.Button (rects [2], string.Empty, StylesOptionArriba[CustomButtons.LevelCurrent - 1])) {
			audio.PlayOneShot(audioButtonScene);
			OperationsScene.ChangeStylesButtonsOptions(ref StylesOptionArriba, ref StylesOptionsFrente, ref StylesOptionsLado, CustomButtons.LevelCurrent - 1, TexturesActiveArriba, TexturesNormal[0], TexturesNormal[1]); 
			Models [CustomButtons.LevelCurrent - 1].transform.localRotation = Quaternion.Euler (270, 180, 0);
			objects[CustomButtons.LevelCurrent - 1].transform.LookAt(this.transform);
		}
	}
}
