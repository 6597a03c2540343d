/*
 * Runs one level of a number-entry puzzle: the player first pages through instruction images, then
 * has about a minute to type a number on an on-screen keypad and confirm it against the expected
 * answer for the current level. Update lays out the GUITextures, handles the deferred OK press,
 * advances the countdown and chooses the background, while OnGUI draws the keypad, timer, result
 * dialogs, exit confirmation and instruction paging. Time.timeScale stays at 0 until the
 * instructions are finished, which also freezes the countdown. Outside free mode, results are
 * posted to a server and scene changes wait for its reply in RequestIntento.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Vuforia;
using System;

public class ControlScene2 : MonoBehaviour {

	public string numero = "0";
	/// <summary>
	/// One background figure per level, indexed by CustomButtons.LevelCurrent - 1, so levels 1 to 6
	/// are expected.
	/// </summary>
	public Texture[] figuras =  new Texture[6]; 

	//Para ubicar los controles de acuerdo a como necesitamos

	public float posicionxC1 = .73f;
	/// <summary>
	/// Keypad button width and height as fractions of the screen size; the columns are spaced one
	/// width plus a sixth of a width apart.
	/// </summary>
	public float ancho = .055f;
    public float alto = .09f;

    //Font
    public Font fuente;
    //Textures
    public Texture DialogWriteNumber;
    public Texture texturaDeseaSalir;
    public Texture texturaganaste;
    public Texture texturaperdiste;
    public Texture texturafintiempo;
    public Texture texturamensajeinicial;
    public Texture fondosinfigura;
    public Texture texturacapatiempo;
    public Texture LoadingTexture;
    //////////Estilos//////////
    public GUIStyle estilosalir, estiloreintentar, estilosi, estilono, estilosolucion;

    /// <summary>
    /// 0 while no answer is judged, 1 for a correct answer, 2 for a wrong one; OnGUI picks the
    /// result dialog from this value.
    /// </summary>
    public byte respuestacorrecta;
	/////////////////////////////////////////////
	public GUIStyle[] botonespack1;
    public GUIStyle[] botonespack2;
    public GUIStyle[] botonespack3;
    public GUIStyle[] botonespack4= new GUIStyle[3];
    public GUIStyle[] StylesPreviousNext = new GUIStyle[2];
    /////////////////////////////////////////////
    public Texture[] TextureInstructions;
    public AudioClip soundInstruction,soundButtonScene,soundOptions,soundWinner,soundLosser;
	private GUIStyle estilonum = new GUIStyle();
    /////////////////////////////////////////////
    private GUITexture CapaTiempo; 
	private GUITexture fondo; //fondo
	private GUITexture Resultado; //Fondo de resultado
    private GUITexture Instructions;
	/////////////////////////////////////////////
	private bool mensaje1activo,botonokundido,mostrarcdialogo,activarbotonreintentar,numerovalido,fintiempo,isLoading;
	/////////////////////////////////////////////
	private float guiTime,startTime,invertirtiempo,minutos,segundos;
	/////////////////////////////////////////////
	private string text;
    private AsyncOperation asyncoper;
    private Texture[] Textures;
    /// <summary>
    /// Number of instruction pages already passed; play only starts once it equals Textures.Length.
    /// </summary>
    private int ContInstruction;
	/// <summary>
	/// SiPressed and isReintentar record which action is waiting for the server reply, so
	/// RequestIntento knows whether to leave, retry or show the result scene.
	/// </summary>
	private bool SiPressed,isWinner,isReintentar,isLost;

	//Valores por fila
	private int[] vectorvalorespuesta = new int[] {6, 7, 5, 6, 10, 8};

    private Operations OperationsScene = new Operations();

    /// <summary>
    /// Endpoint that receives the attempt records posted by SendDates.
    /// </summary>
    string url = "http://app-host.example/RegisterIntentos.aspx";

	void Start () {
		
		// Starting paused keeps Time.timeSinceLevelLoad from advancing, so the countdown does not
		// run while the instructions are shown.
		Time.timeScale = 0;
		
		//Recibe el objeto del background, del resultado de la ventana de instrucciones y de la capa de color del tiempo.
        fondo = FindObjectsOfType<GUITexture>().First(x => x.name == "fondo");
        // First throws if no GUITexture with this name exists in the scene, so each of these four
        // objects must be present.
        Resultado = FindObjectsOfType<GUITexture>().First(x => x.name == "Resultado");
        CapaTiempo = FindObjectsOfType<GUITexture>().First(x => x.name == "CapaTiempo");
        Instructions = FindObjectsOfType<GUITexture>().First(x => x.name == "Instructions");

        Textures = TextureInstructions;

        // After the first level, only the last instruction page is shown, so the player can reach
        // play with a single step.
        if (CustomButtons.LevelCurrent > 1)
        {
            Textures = new Texture[1];
            Textures[0] = TextureInstructions.Last();
        }

        Instructions.texture = Textures[0];
		estilonum.alignment = TextAnchor.UpperCenter;
		estilonum.font = fuente;
		inicializarinterfaz ();
	}

	//Función dedicada exclusivamente a inicializar las figuras
	void inicializarinterfaz () {
		//Se le asigna a la textura de fondo la X textura que va a tener de acuerdo al contador a medida que se resuelvan
        fondo.texture = figuras[CustomButtons.LevelCurrent - 1];
	}

    /// <summary>
    /// Passed to ButtonsInstructions as a callback; it restores the texture on the timer's colour
    /// layer.
    /// </summary>
    void MetodoParaAction()
    {
        CapaTiempo.texture=texturacapatiempo;

    }

	void Ver3D(){
        // The button sits horizontally centred near the bottom of the screen, a quarter of the
        // screen wide.
        if (GUI.Button(new Rect(Screen.width/2 - Screen.width / 4 / 2, Screen.height - Screen.height / 5 - Screen.height/11, Screen.width / 4, Screen.height/8.3f), string.Empty, estilosolucion)){
            audio.Stop();
			audio.PlayOneShot(soundOptions);
			// In graded mode, for a level not yet solved, the result is posted first and the scene
			// change happens in RequestIntento after the server answers; otherwise the game goes
			// straight to the RAE2 scene.
			if(!ControlSceneMode.IsLibre && ControlSceneMenu.Aciertos[1, CustomButtons.LevelCurrent - 1] != 1){
				if(isWinner){
					SendDates(2,true);
				}else if(isLost){
					SendDates(1,false);
				}
			}else{
				Resultado.texture=null;
                isLoading = true;
                OperationsScene.Navegate(ref asyncoper, ref fondo, LoadingTexture, "RAE2");
			}
		}
	}


	void BotonSalir () {
		if (!numerovalido && !fintiempo && !mostrarcdialogo && !isLoading) {
            // The back button is shown on the first instruction page and during play, but not on
            // the pages in between.
            if (ContInstruction == 0 || ContInstruction == Textures.Length)
            {
			    if (GUI.Button (new Rect (OperationsScene.GetRectBack(Screen.height)), string.Empty, estilosalir)) {
                    // On the first page it leaves at once; during play it opens the exit
                    // confirmation and pauses time instead.
                    if (ContInstruction == 0)
                    {
                        audio.PlayOneShot(soundInstruction);
                        isLoading = true;
                        Instructions.texture = null;
                        OperationsScene.Navegate(ref asyncoper, ref fondo, LoadingTexture, "MenuE1");
                    }
                    else
                    {
                        audio.PlayOneShot(soundButtonScene);
				        mostrarcdialogo = true;
				        this.CapaTiempo.enabled = false;
				        Time.timeScale = 0;
                    }
			    }
		    }
        }
         
	}

	void CorrerTiempo () {
		if (fintiempo == false) {
			guiTime = Time.timeSinceLevelLoad - startTime;
			// The countdown starts from 61 so the first second shows 01:00; for example, 30.2 s
			// elapsed gives 30.8, which shows as 00:30.
			invertirtiempo = 61 - guiTime;
			minutos = Mathf.FloorToInt (invertirtiempo / 60);
			segundos = Mathf.FloorToInt (invertirtiempo % 60);

			
			// The timer ends once less than one second remains, when both floored parts are 0.
			if (minutos == 0 && segundos == 0) {
				audio.PlayOneShot(soundLosser);
				fintiempo = true;
				this.CapaTiempo.enabled = false;
			}
			text = string.Format ("{0:00}:{1:00}", minutos, segundos );
		}
    }

	void Update () {
        Resultado.pixelInset = OperationsScene.GetRectResultado(Screen.width, Screen.height);
        fondo.pixelInset = new Rect(0,0, Screen.width, Screen.height);
        //Tamaño letra
        estilonum.fontSize = System.Convert.ToInt16(Math.Min(Screen.width, Screen.height) * 0.1);

        //Controles de tiempo
        Instructions.pixelInset = OperationsScene.GetRectInstructions(Screen.width, Screen.height);
        CapaTiempo.pixelInset = OperationsScene.GetRectsCapaTiempoAndLabel(Screen.width, Screen.height)[0];
        
		// The OK press is only flagged in OnGUI, and the answer is judged here on the next Update.
		if (botonokundido) {
			metodobotonok();
		}
		
		//Corre el tiempo
		CorrerTiempo ();

        // Time resumes once every instruction page is done, unless the exit dialog is holding the
        // pause.
        if (ContInstruction == Textures.Length && !mostrarcdialogo)
        {
            Time.timeScale = 1;
        }


		// The level figure is shown only during active play; during instructions and after a
		// result, the blank background is used.
		if(!isLoading){
			if (!numerovalido && !fintiempo && !mostrarcdialogo) {
				if(ContInstruction < Textures.Length){
					fondo.texture = fondosinfigura;
				}else{
					inicializarinterfaz ();
				}
			} else {
				fondo.texture = fondosinfigura;
			}
		}
		
	}

	void OnGUI () {

		// The number display, timer and keypad appear only while the level is being played and the
		// instructions are done.
		if (!numerovalido && !fintiempo && !mostrarcdialogo && ContInstruction == Textures.Length ) {
			GUI.DrawTexture (new Rect (Screen.width * .835f - Screen.width * 0.3f/2, Screen.height * .21f - Screen.height * .12f/2, Screen.width * 0.3f, Screen.height * 0.12f), texturamensajeinicial);
			GUI.Label (new Rect (Screen.width * 0.835f, Screen.height * 0.28f, 0, 0), numero, estilonum);
			
			//Contador de tiempo
			this.CapaTiempo.enabled = true;
            GUI.Label(OperationsScene.GetRectsCapaTiempoAndLabel(Screen.width,Screen.height)[1], text, OperationsScene.StyleForTimes(fuente));
            BotonesNumeros();
        }
        BotonSalir();

        #region Mostrar críticas
        // Prompt shown when OK is pressed with no number entered.
        if (mensaje1activo) {
			GUI.DrawTexture (new Rect (Screen.width * 0.61f - Screen.width / 4 / 2, Screen.height * 0.75f - Screen.height / 3.5f / 2, Screen.width / 4, Screen.height / 3.5f), DialogWriteNumber);
		}
        #endregion

        #region Dialogs finales
        if (!isLoading){
			// The answer is checked before fintiempo, because metodobotonok also sets fintiempo;
			// the time-out dialog therefore appears only when the clock ran out without an answer.
			if (respuestacorrecta == 1) {
                Resultado.texture = texturaganaste;
				isWinner = true;
				isLost=false;

				Ver3D();
            }else if (respuestacorrecta == 2) {
                Resultado.texture = texturaperdiste;
				isWinner = false;
				isLost=true;
				activarbotonreintentar = true;
            }else if(fintiempo){
				Resultado.texture = texturafintiempo;
				mensaje1activo = false;
				isLost = true;
                // Score codes in PuntajeE2 are 1 for correct, 2 for wrong, 3 for a confirmed exit
                // and 4 for time out.
                CustomButtons.PuntajeE2[CustomButtons.LevelCurrent - 1] = 4;
				activarbotonreintentar=true;
			}
			
			if(activarbotonreintentar){
				if (GUI.Button(new Rect(OperationsScene.GetRectBack(Screen.height)), string.Empty, estiloreintentar)){
					audio.PlayOneShot(soundOptions);
					
				   // In graded mode the failed attempt is recorded first, and pReintentar runs
				   // only after the server confirms; otherwise the retry starts at once.
				   if(!ControlSceneMode.IsLibre && ControlSceneMenu.Aciertos[ajustar1.TypeScene - 1, CustomButtons.LevelCurrent - 1] != 1){
						isReintentar=true;
						SendDates(1,false);
					}else{
						pReintentar();
				   }
				}
				Ver3D();
			}
			
			if (mostrarcdialogo) {
				mensaje1activo = false;
				Resultado.texture = texturaDeseaSalir;
				// The Yes and No buttons are squares one fifth of the screen height, placed 10
				// pixels either side of the centre.
				if (GUI.Button (new Rect (Screen.width / 2 - Screen.height / 5 - 10, Screen.height - Screen.height / 5 - Screen.height/11, Screen.height / 5, Screen.height / 5), string.Empty, estilosi)) {
				
					audio.PlayOneShot(soundOptions);

                    #region Enviar a la base de datos
                    // A confirmed exit from an unsolved level in graded mode counts as a failed
                    // attempt; navigation then waits for the reply, marked by SiPressed.
                    if (!ControlSceneMode.IsLibre && ControlSceneMenu.Aciertos[1, CustomButtons.LevelCurrent - 1] != 1)
                    {
                        SendDates(1, false);
                        SiPressed = true;
                    }
                    else
                    {
                        Resultado.texture = null;
                        isLoading = true;
                        Time.timeScale = 1;
                        OperationsScene.Navegate(ref asyncoper, ref fondo, LoadingTexture, "MenuE1");
                    }
                    #endregion
                    CustomButtons.PuntajeE2[CustomButtons.LevelCurrent - 1] = 3;
				}
				if (GUI.Button (new Rect (Screen.width / 2 + 10, Screen.height - Screen.height / 5 - Screen.height/11, Screen.height / 5, Screen.height / 5), string.Empty, estilono)) {
					audio.PlayOneShot(soundOptions);
					Resultado.texture = null;
					mostrarcdialogo = false;
					Time.timeScale = 1;
					inicializarinterfaz();
				}
			}
		}
        #endregion

        // Draws the instruction paging controls, which update ContInstruction and the Instructions
        // texture by reference.
        OperationsScene.ButtonsInstructions(ref ContInstruction, Textures, StylesPreviousNext, isLoading, ref Instructions, PlaySound(soundInstruction), soundInstruction, () => MetodoParaAction() );
	}
	
	void pReintentar(){
		Resultado.texture = null;
		numero="0";
		inicializarinterfaz ();
		numerovalido=false;
		respuestacorrecta=0;
		fintiempo = false;
		//reiniciar tiempo
		startTime = Time.timeSinceLevelLoad;
		activarbotonreintentar=false;
        audio.Stop();
	}

    private void SendDates(int calificacion,bool acierto)
    {
        WWWForm post = new WWWForm();
		post.AddField("nickestudiante", LoginController.User);
		post.AddField("codigosesion",ValidacionSesion.Codigosesion);
        // The activity code joins the scene type and level as text; for example, scene 2 at level
        // 3 gives "23".
        post.AddField("actividad",ajustar1.TypeScene.ToString() + CustomButtons.LevelCurrent.ToString());
        post.AddField("tiempo","0:"+text);
        post.AddField("escenario",ajustar1.TypeScene);
		// The attempt counter is increased before it is sent, so the first attempt reports 1.
		var NumeroIntentos=++ControlSceneMenu.Intentos[ajustar1.TypeScene - 1, CustomButtons.LevelCurrent - 1];
		if(acierto){
			ControlSceneMenu.Aciertos[ajustar1.TypeScene - 1, CustomButtons.LevelCurrent - 1]++;
		}
		post.AddField("NumIntentos",NumeroIntentos);
        post.AddField("calificacion",calificacion);

        WWW www = new WWW(url, post);
        StartCoroutine(RequestIntento(www));
    }

    private IEnumerator<WWW> RequestIntento(WWW www)
    {
        // Yielding the WWW object suspends the coroutine until the request finishes.
        yield return www;

        if (www.error == null )
        {
		// Only the reply "1" triggers the deferred action; any other reply, or an error, leaves
		// the current screen in place, so the player can press the button again.
		if(www.text.Equals("1")){
			if(SiPressed){
				Resultado.texture = null;
                isLoading = true;
				Time.timeScale = 1;
                OperationsScene.Navegate(ref asyncoper, ref fondo, LoadingTexture, "MenuE1");
			}else{
				if(isReintentar){
					isReintentar=false;
					pReintentar();
				}else if(isWinner || isLost){
					isWinner=isLost=false;
					Resultado.texture=null;
                    isLoading = true;
                    OperationsScene.Navegate(ref asyncoper, ref fondo, LoadingTexture, "RAE2");
				}
			}
		}
        }
        else
        {
            Debug.Log("error: " + www.error);
        }
    }

    /// <summary>
    /// Returns a callback that plays the given clip and ignores its own argument.
    /// </summary>
    private System.Action<AudioClip> PlaySound(AudioClip sound)
    {
        return a =>
        {
            audio.PlayOneShot(sound);
        };
    }

	void BotonesNumeros(){

		#region Primeras 3 columnas de botones numéricos
		//Fila 1
		float ry = 0.44f; //ry -> Posicion Inicial en el Eje Y
		// Each column starts at its own digit and adds 3 per row, so the columns hold 1-4-7, 2-5-8
		// and 3-6-9 from top to bottom.
		string numI1 = "1"; //numI1 -> Numero que ingresa al precionar la primera fila
		
		//Fila 2
		float ry2 = 0.44f;
		string numI2 = "2";
		
		//Fila 3
		float ry3 = 0.44f;
		string numI3 = "3";

		//X
		//Azul - (botones de la izquierda orginial)
		
		float rx = Screen.width * posicionxC1 - Screen.width * ancho / 2; //rx -> Posicion en X

        for (int i = 0; i < 3; i++)
        {
			if (GUI.Button (new Rect (rx, Screen.height * ry - Screen.height * alto / 2, Screen.width*ancho, Screen.height * alto), string.Empty, botonespack1[i])) {
				audio.PlayOneShot(soundButtonScene);
				mensaje1activo = false;
				// Input is capped at four characters, and a lone "0" is replaced rather than
				// extended, so no leading zero builds up.
				if (numero.Length < 4) {
					if (numero.Length == 1 && numero == "0") {
						numero = numI1;
					} else {
						numero =numero+numI1;
					}
				}
				
			}			
			ry += 0.1f;
			numI1 = Convert.ToString (int.Parse (numI1) + 3);
		}
		
		if (GUI.Button (new Rect (rx, Screen.height * 0.74f - Screen.height * alto / 2, Screen.width*ancho, Screen.height * alto), string.Empty, botonespack4[0])) {
			audio.PlayOneShot(soundButtonScene);
			if (numero.Length < 4) {
				// Zero is added only after a non-zero digit, so the number never starts with 0.
				if(!(numero.Length==1 && numero == "0")){
					numero =numero+"0";
				}
			}
		}
		
		// OK sits under the zero row and is just over two columns wide.
		if (GUI.Button (new Rect (rx, Screen.height * 0.84f - Screen.height * alto / 2, Screen.width*ancho*2 + Screen.width*ancho/6, Screen.height * alto), string.Empty, botonespack4[1])) {
			audio.PlayOneShot(soundButtonScene);
			botonokundido = true;
		}
		
		if (GUI.Button (new Rect (rx+ Screen.width*ancho + Screen.width*ancho/6, Screen.height * 0.74f - Screen.height * alto / 2, Screen.width*ancho*2 + Screen.width*ancho/6, Screen.height * alto), string.Empty, botonespack4[2])) {
			audio.PlayOneShot(soundButtonScene);

			// Delete removes the last digit, and deleting the only digit falls back to "0".
			if (numero.Length > 1) {
					numero = numero.Substring (0, numero.Length - 1);
			} else {
					numero = "0";
			}
		}
		
		//Rojo
		for (int i = 0; i < 3; i++)
        {			
			if (GUI.Button (new Rect(rx+ Screen.width*ancho + Screen.width*ancho/6, Screen.height * ry2 - Screen.height * alto / 2, Screen.width*ancho, Screen.height * alto), string.Empty,  botonespack2[i])) {
				audio.PlayOneShot(soundButtonScene);
				mensaje1activo = false;
				if (numero.Length < 4) {
					if (numero.Length == 1 && numero == "0") {
						numero = numI2;
					} else {
						numero =numero+numI2;
					}
				}
			}
			ry2 += 0.1f;
			numI2 = Convert.ToString (int.Parse (numI2) + 3);
		}
		
		//Verde
		for (int i = 0; i < 3; i++)
        {			
			if (GUI.Button (new Rect (rx+ Screen.width*ancho*2 + Screen.width*ancho/6*2, Screen.height * ry3 - Screen.height * alto / 2, Screen.width*ancho, Screen.height * alto), string.Empty, botonespack3[i])) {
				audio.PlayOneShot(soundButtonScene);
				mensaje1activo = false;
				if (numero.Length < 4) {
					if (numero.Length == 1 && numero == "0") {
						numero = numI3;
					} else {
						numero =numero+numI3;
					}
				}
			}
			ry3 += 0.1f;
			numI3 = Convert.ToString (int.Parse (numI3) + 3);
        }
        #endregion

    }

	void metodobotonok () {
		
		mensaje1activo = false;
		// A lone "0" counts as no answer and only shows the prompt; any other value ends the round
		// by stopping the timer.
		if (!(numero.Length == 1 && numero == "0")) {
			fintiempo = true;
			numerovalido = true;
            this.CapaTiempo.enabled = false;
			// Of the six levels, only the entry matching LevelCurrent is compared; four digits at
			// most always fit in Int16.
			for (int i = 0; i < 6; i++) {
				if (CustomButtons.LevelCurrent == i + 1) {
					if (Convert.ToInt16 (numero) ==  vectorvalorespuesta[i]) {
						audio.PlayOneShot(soundWinner);
						respuestacorrecta = 1;
						CustomButtons.PuntajeE2[i] = 1;
					} else {
						audio.PlayOneShot(soundLosser);
						respuestacorrecta = 2;
						CustomButtons.PuntajeE2[i] = 2;
					}
				}
			}
		} else {
			mensaje1activo = true;
		}
		botonokundido = false;
	}	
}
