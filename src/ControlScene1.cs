/*
 * Runs one level of a figure-matching activity. Start caches the scene's GUITextures by name. Each
 * frame, Update sizes them to the screen and maps the marker's Y rotation to which of four objects
 * is shown, and OnGUI draws the back button, instruction paging, a three-minute countdown, the
 * answer button and the game-over options. Choosing the object named "a" wins, any other choice
 * loses, and the clock reaching zero also ends the round; each outcome writes a code into a static
 * score array. Outside free mode, leaving or retrying first posts the attempt and waits for the
 * server to reply "1".
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System;

public class ControlScene1 : MonoBehaviour {

	//Variables For Style
	public GUIStyle styleBack;
	public GUIStyle styleButtonAnswer;
	public GUIStyle[] StylesButtonsRotation=new GUIStyle[4];
	public GUIStyle[] StylesPreviousNext=new GUIStyle[2];
	public GUIStyle StyleRegresar,StyleReintentar;
	public GUIStyle[] StylesOptionGameOverSiNo;
	
	public GameObject marker;
	/// <summary>
	/// Start copies this array reference into the static objectsColor, which DeselectObject
	/// recolours.
	/// </summary>
	public GameObject[] OriginalObjectsColor=new GameObject[4];
	/// <summary>
	/// RandomObjects searches these by the names "A" to "D", and ChangeState uses this array's
	/// length to bound its loop over objects2.
	/// </summary>
	public GameObject[] objects;

	public Font fuente;

	//Textures For Answer
	public Texture messageAnswer,Ganaste, Perdiste,TiempoFin,SalirJuego;
	public Texture ImagenCapaTiempo;
	public Texture LoadingTexture;

	//Textures For The Figure
	public Texture TexturesFigura;

	//Textures For the Instructions
	public Texture[] TextureInstructions;
	
	private const string level = "MenuE1";
	//Variables for Rules Activate or Desactivate Markeras
	public  static bool MarkerActive,Reintentar;
	
	/// <summary>
	/// Empty means no selection, and the value "a" is the winning answer in ButtonAnswer.
	/// </summary>
	public static string ObjectSelected;
	private GUITexture Instructions,figure, fondo, CapaTiempo, AnswerTexture, Resultado;
	private bool ShowButtonsRotate,SalirPressed,isLoading,GameOver,ObjectActive;
	
	
	private AsyncOperation asyncoper;
	private string text,str;
	/// <summary>
	/// OnGUI draws the game widgets only when this index equals TextureInstructions.Length, meaning
	/// every instruction page has been passed.
	/// </summary>
	private int levelCurrent,ContInstruction;	
	/// <summary>
	/// The countdown subtracts this from Time.timeSinceLevelLoad; it stays 0 until the first retry.
	/// </summary>
	private float startTime;
	private float  widthFigure,widthMessage,heightMessage;

	//Rects
	private Rect rect;
	private Rect[] rectCapaTiempoLabel,rectsOptions;

	[HideInInspector]
	public static GameObject[] objectsColor=new GameObject[4],objects2=new GameObject[4];
	/// <summary>
	/// While FirstTime is 0 and neither exit nor retry has happened, TimeElapsed only shows 03:00.
	/// idObject holds 0 to 3 for the visible object, or -1 between rotation sectors.
	/// </summary>
	public static int FirstTime,idObject;
	
	private Operations OperationsScene=new Operations();
	
	public AudioClip audioWinner, audioFalled,audioButtonScene,audioOptions,audioInstructions;
	
	//variables Registro de Intentos
	private string url="http://activities.example/RegisterIntentos.aspx";
	/// <summary>
	/// SiPressed and isReintentar tell RequestIntento whether to exit or retry once the server
	/// confirms the attempt.
	/// </summary>
	private bool SiPressed,fintiempo, isReintentar;
	
	void Start() {
		ObjectSelected=string.Empty;
		// Time stays frozen until TimeElapsed sets timeScale to 1 while the marker is active.
		Time.timeScale = 0;
		// The fourth character of the scene name is parsed as the level digit, so a name like
		// "Esc3" gives 3; later code uses this as a 1-based index into the score arrays, and a
		// non-digit character throws.
		levelCurrent=int.Parse(Application.loadedLevelName[3].ToString());	
		GameOver = Reintentar=false;
		FirstTime=idObject=0;
	
		// First throws if no GUITexture has the given name, so each of these objects must exist in
		// the scene.
		AnswerTexture=FindObjectsOfType<GUITexture>().First(x=>x.name=="SelectFigure");
		figure = FindObjectsOfType<GUITexture>().First(x=>x.name=="figura");
		Instructions = FindObjectsOfType<GUITexture>().First(x=>x.name=="Instructions");		
		fondo = FindObjectsOfType<GUITexture>().First(x=>x.name=="Fondo");
		CapaTiempo = FindObjectsOfType<GUITexture>().First (x=>x.name=="CapaTiempo");
		Resultado = FindObjectsOfType<GUITexture>().First(x=>x.name=="Resultado");
		objectsColor=OriginalObjectsColor;
		Instructions.texture=TextureInstructions[0];
	}
	
	void OnGUI() {
		Salir();
	    // The game UI is drawn only after the instructions are finished and while no scene is
	    // loading.
	    if(ContInstruction==TextureInstructions.Length&&!isLoading)
		{
			if(!SalirPressed && !GameOver)
			{
				GUI.Label(new Rect(OperationsScene.GetRectsCapaTiempoAndLabel(Screen.width,Screen.height)[1]),text,OperationsScene.StyleForTimes(fuente));
				ButtonAnswer();	
				RotateButtons();
   				figure.texture = TexturesFigura;
				
				CapaTiempo.texture = ImagenCapaTiempo;
				TimeElapsed();

			}
			else
			{			
				ButtonsGameOver();
				CapaTiempo.texture=AnswerTexture.texture=figure.texture=null;	
			}	
		}					
		// Instruction paging runs every frame, with RandomObjects passed as its callback.
		OperationsScene.ButtonsInstructions(ref ContInstruction,TextureInstructions,StylesPreviousNext,isLoading,ref Instructions,PlaySound(audioInstructions),audioInstructions,RandomObjects);
	}	
	
	void Salir()
	{
		if(!GameOver && !isLoading)
		{
			// The back button appears only on the first instruction page or during the game
			// itself.
			if(ContInstruction==0 || ContInstruction ==TextureInstructions.Length)
			{		
				if(GUI.Button(OperationsScene.GetRectBack(Screen.height),"",styleBack))
				{
					// During the game, the back button opens the exit confirmation through
					// SalirPressed; on page 0 it leaves at once.
					if(ContInstruction==TextureInstructions.Length)
					{
						audio.PlayOneShot(audioButtonScene);
						Resultado.texture=SalirJuego;
						SalirPressed=GameOver=true;
						CapaTiempo.texture=figure.texture=null;
					}
					//Change the sound
					else if(ContInstruction==0){
						audio.PlayOneShot(audioInstructions);
						SalirEscena();
					}					
				}
			}
		}
	}
	
	void Update () {
		fondo.pixelInset = new Rect(0,0,Screen.width, Screen.height);
		figure.pixelInset=OperationsScene.GetRectFigureQuestion(Screen.height);
		widthMessage = Screen.width / 4.6f;
		heightMessage = Screen.height/4;
		// This right-aligns the prompt: at a width of 1380, widthMessage is 300 and Screen.width/7
		// is 197 by integer division, so x = 883.
		AnswerTexture.pixelInset =new  Rect(Screen.width-widthMessage-((Screen.width/7)),20, widthMessage,heightMessage);
		Resultado.pixelInset=OperationsScene.GetRectResultado(Screen.width,Screen.height);
		Instructions.pixelInset=OperationsScene.GetRectInstructions(Screen.width,Screen.height);

		rectCapaTiempoLabel=OperationsScene.GetRectsCapaTiempoAndLabel(Screen.width,Screen.height);
		
		CapaTiempo.pixelInset=rectCapaTiempoLabel[0];
			
		RotateFrame();
		
		// Every frame, every object except the selected one is repainted green.
		DeselectObject(false);



		if(ObjectSelected!=string.Empty)
		{
			AnswerTexture.texture=null;
		}

	}

	private void ButtonAnswer()
	{
		float  width = Screen.width/7.5f;
		float height = Screen.height/9;
		rect = new Rect(Screen.width-width-4,Screen.height-height-4,width,height);
				
		if(!GameOver && GUI.Button(rect,"",styleButtonAnswer))
			
		{
			audio.PlayOneShot(audioButtonScene);
			// With nothing selected, the button only shows a prompt and the round continues.
			if(ObjectSelected.Equals(string.Empty)){
				AnswerTexture.texture=messageAnswer;
			}
			else if(ObjectSelected.Equals("a"))
			{
				audio.PlayOneShot(audioWinner);
				Resultado.texture=Ganaste;
				GameOver=true;
				// Score codes written by this class are 1 for a win, 2 for a wrong answer, 3 for
				// time out and 4 for exiting from the confirmation.
				CustomButtons.PuntajeE1[levelCurrent-1]=1;
			}
			else
			{
				audio.PlayOneShot(audioFalled);
				Resultado.texture=Perdiste;
				GameOver=true;
				CustomButtons.PuntajeE1[levelCurrent-1]=2;
			}							
		}		
	}
	
	private void SendDates(int calificacion, bool acierto){


		WWWForm form = new WWWForm();
		
		form.AddField("nickestudiante", LoginController.User);
		form.AddField("codigosesion",ValidacionSesion.Codigosesion);
		form.AddField("actividad", ajustar1.TypeScene+levelCurrent.ToString());
		// The remaining time is prefixed with "0:", so "02:15" is sent as "0:02:15".
		form.AddField("tiempo","0:"+text);
		form.AddField("escenario",ajustar1.TypeScene);
		// The attempt counter is incremented in place and the new value is sent, so a count of 0
		// is sent as 1.
		int num = ControlSceneMenu.Intentos[ajustar1.TypeScene-1,levelCurrent-1]+=1;
		if(acierto)
		ControlSceneMenu.Aciertos[0,levelCurrent-1]++;
		form.AddField("NumIntentos",num);
		form.AddField("calificacion",calificacion);		
		WWW www = new WWW(url,form);
		StartCoroutine(RequestIntento(www));			
	}
	
	private IEnumerator RequestIntento(WWW www)
    {
        yield return www;
        if (www.error == null)
        {
            // Only a reply of "1" proceeds; any other reply or error leaves the panel open.
            if(www.text.Equals("1"))
            {
				if(SiPressed){
					SalirEscena();
				}
				else if(isReintentar){
					isReintentar=false;
					btn_Reintentar();
				}
			}
        }
        else
        {
            Debug.Log("error: " + www.error);
        }
    } 
	
	private void ButtonsGameOver()
	{	
		rectsOptions=OperationsScene.GetRectsOptions(Screen.width,Screen.height);
		if(!isLoading)
		{	
			if(SalirPressed)
			{
				rectsOptions=OperationsScene.GetRectsOptions(Screen.width,Screen.height);
				Time.timeScale=0;
				// "Yes" on the exit confirmation posts the attempt only outside free mode when
				// this level's Aciertos entry is not 1; otherwise it leaves directly.
				if(GUI.Button(rectsOptions[0],"",StylesOptionGameOverSiNo[0])){
					audio.PlayOneShot(audioOptions);
					Reintentar=false;
					CustomButtons.PuntajeE1[levelCurrent-1]=4;
					if(!ControlSceneMode.IsLibre && ControlSceneMenu.Aciertos[0,levelCurrent-1]!=1){
					SendDates(1,false);
						SiPressed=true;
					}
					else
					SalirEscena();
				}
				// "No" resumes the game by restoring the textures that OnGUI cleared.
				if(GUI.Button(rectsOptions[1],"",StylesOptionGameOverSiNo[1])){
					audio.PlayOneShot(audioOptions);
					GameOver=SalirPressed=false;
					Resultado.texture=null;
					figure.texture = TexturesFigura;
					CapaTiempo.texture = ImagenCapaTiempo;
				}				
			}
			else if(GameOver)
			{
				// A won round shows one centred back button, which sends calificacion 2 with
				// acierto true.
				if( CustomButtons.PuntajeE1[levelCurrent-1]==1)
				{
					if(GUI.Button(OperationsScene.GetRectRegresarCenter(Screen.width),"",StyleRegresar)){
						audio.PlayOneShot(audioOptions);
						if(!ControlSceneMode.IsLibre && ControlSceneMenu.Aciertos[0,levelCurrent-1]!=1){
						SendDates(2,true);
							SiPressed=true;
						}
						else
						SalirEscena();						
					}						
				}
				else
				{				
					if(GUI.Button(rectsOptions[0],"",StyleRegresar)){
						audio.PlayOneShot(audioOptions);						
						if(!ControlSceneMode.IsLibre && ControlSceneMenu.Aciertos[0,levelCurrent-1]!=1){
						SendDates(1,false);
							SiPressed=true;
						}
						else
						SalirEscena();						
					}
					// Retry waits for the server when it posts an attempt; otherwise it resets
					// immediately.
					if(GUI.Button(rectsOptions[1],"",StyleReintentar)){
						audio.PlayOneShot(audioOptions);						
						if(!ControlSceneMode.IsLibre && ControlSceneMenu.Aciertos[0,levelCurrent-1]!=1){
						SendDates(1,false);
							isReintentar=true;
						}
						else
						btn_Reintentar();											
					}
				}	
			}
		}
	}
	
	void DeselectObject(bool Todo)
	{
		if(Todo && !ObjectSelected.Equals(string.Empty))
		objectsColor.First(x=>x.name==ObjectSelected).renderer.material.color=Color.green;
		else if(!ObjectSelected.Equals(string.Empty))
		{
			foreach(var obj in objectsColor)
			{
				if(!obj.name.Equals(ObjectSelected))
				obj.renderer.material.color= Color.green;
			}
		}
	}

	private void RotateButtons()
	{
		if(!GameOver)
		OperationsScene.ButtonsRotation(MarkerActive,idObject,ref objects2,StylesButtonsRotation);
	}
	
	private Action<AudioClip> PlaySound(AudioClip sound)
	{
		return (a)=>{audio.PlayOneShot(sound);};
	}
	
	/// <summary>
	/// Only objects2[id1] is activated; an id of -1 matches no index, so all four are hidden.
	/// </summary>
	void ChangeState(out int id0,int id1)
	{
		id0=id1;
		for(int i =0;i<objects.Length;i++)
		{
			if(i==id0)
			{
				objects2[i].SetActive(true);
			}
			else{
				objects2[i].SetActive(false);
			}
		}
	}
	
	/*****PARA LA ROTACION SE USA ESTO **/
	void RotateFrame()
	{
		float degAngles;
		float newDegAngles;
		degAngles = marker.transform.localEulerAngles.y;
		//Hacia Derecha
		newDegAngles = degAngles;
		// localEulerAngles.y lies in [0,360), and values of 310 or more become negative, so 350
		// becomes -10 and selects object 0. Sectors are 80 degrees wide: 90 gives 1, 180 gives 2
		// and 270 gives 3, while the 10-degree gaps such as 45 give -1.
		if (degAngles >=310)
			newDegAngles=degAngles-360;
		if (newDegAngles >= -40 && newDegAngles <= 40)
		{			
			ChangeState(out idObject,0);
		}
		else if (newDegAngles >= 50 && newDegAngles <= 130)
		{
			ChangeState(out idObject,1);
		}
		else if (newDegAngles >= 140 && newDegAngles <= 220)
		{
			ChangeState(out idObject,2);
		}
		else if (newDegAngles >= 230 && newDegAngles <= 310)
		{
			ChangeState(out idObject,3);
		}
		else
			ChangeState(out idObject,-1);
		//Hacia Izquierda
		if (degAngles <=-310)
			newDegAngles=degAngles+360;
		// This second pass overwrites idObject only when a branch matches; negative angles map in
		// reverse, so -90 gives 3 and -270 gives 1.
		if (newDegAngles >= -40 && newDegAngles <= 40)
		{
			ChangeState(out idObject,0);
		}
		else if (newDegAngles <= -50 && newDegAngles >= -130)
		{
			ChangeState(out idObject,3);
		}
		else if (newDegAngles <= -140 && newDegAngles >= -220)
		{
			ChangeState(out idObject,2);
		}
		else if (newDegAngles <= -230 && newDegAngles >= -310)
		{
			ChangeState(out idObject,1);
		}
		
	}	
	/****TERMINA ROTACION ********/
	//Reordenar los objetos aleatoriamente
	void RandomObjects()
	{
		string[] letras = new string[]{
			"A",
			"B",
			"C",
			"D",
		};
		// This fills objects2 with a random permutation of A to D: a slot whose draw hits an
		// already used letter is retried through ind--.
		int  LetraAleatoria = 0;
        int ind;
		System.Random ram = new System.Random();
		for (ind = 0; ind < letras.Length;ind++)
		{
			LetraAleatoria = ram.Next(0, letras.Length);
			if (!letras[LetraAleatoria].Equals(string.Empty))
			{
				objects2[ind] = objects.First(x => x.name == letras[LetraAleatoria]);
				letras[LetraAleatoria] = string.Empty;
			}
			else
				ind--;
		}
	}

	//Funcion para Cuenta el Tiempo
	void TimeElapsed()
	{
		if(!GameOver)		
		{			
			if(FirstTime==0 && !SalirPressed && !Reintentar)
			{
				text="03:00";
				GUI.Label(rectCapaTiempoLabel[1],text,OperationsScene.StyleForTimes(fuente));
			}
			else{
					if(MarkerActive)
					{	
						Time.timeScale=1;
						int minutoStart =3;
						// The remaining time is 181 minus the elapsed seconds, so the display
						// starts at 03:00. For example, 61.4 seconds elapsed leaves 119.6, which
						// shows as "01:59".
						float segundotime = Time.timeSinceLevelLoad-startTime;
						float time= (1+minutoStart*60)-segundotime;
						float minute = Mathf.FloorToInt(time/60);
						float second = Mathf.FloorToInt(time%60);		
						text=   string.Format("{0:00}:{1:00}",minute,second);
						// The round ends once the remaining time falls below one second, which
						// formats as "00:00".
						if(text.Equals("00:00"))
						{
							//Perdiste
							audio.PlayOneShot(audioFalled);
							Time.timeScale=0;
							CustomButtons.PuntajeE1[levelCurrent-1]=3;
							Resultado.texture=TiempoFin;
							GameOver=true;	
						}
						GUI.Label(rectCapaTiempoLabel[1],text,OperationsScene.StyleForTimes(fuente));
					}
					else
					{
						// Time is paused whenever the marker is not detected.
						Time.timeScale=0;
					}
			}
		}	
	}
	//Funciones para navegar entre escenas
	void SalirEscena()
	{
		// isLoading suppresses every game and back button while the scene loads.
		isLoading=true;
		Instructions.texture=null;
		Resultado.texture=null;
		OperationsScene.Navegate(ref asyncoper,ref fondo,LoadingTexture,level);
	}

	private void btn_Reintentar()
	{	
		text="03:00";		
		// Resetting the countdown base and setting Reintentar makes TimeElapsed count even though
		// FirstTime is 0.
		startTime=Time.timeSinceLevelLoad;
		GameOver=false;		
		FirstTime=0;
		Reintentar=true;
		Resultado.texture=null;
		CapaTiempo.texture=ImagenCapaTiempo;
		figure.texture = TexturesFigura;
		// The shown object's rotation is reset unless the marker was between sectors, where
		// idObject is -1.
		if(idObject>=0)
		objects2[idObject].transform.localRotation=Quaternion.Euler(0,0,0);
		RandomObjects();
		DeselectObject(true);
		ObjectSelected=string.Empty;	
	}
}
