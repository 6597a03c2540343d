using UnityEngine;
using System.Linq;

//--------------Clase de operaciones para todas las escenas para poder heredar de ella-----------------//
public class Operations : MonoBehaviour{

	//----------Metodo para saber que coordenadas tomar, segun el ancho de la pantalla en el que se este-----//
	private float widthLabel;
	/// <summary>
	/// Set only by GetRectsOptions and GetRectVer3D; GetRectRegresarCenter reads both, so one of
	/// those must run first in the same scene.
	/// </summary>
	private float topOption;
	private float widthOption;

	//----------------------Rectangulo para la imagen de los botones de vistas(ejes)----------------//
	public Rect GetRectFigureQuestion(float SHeight){
		// The figure is a square half the passed height, pinned 2px from the left and bottom
		// edges; SHeight 800 gives a 400x400 square at y = Screen.height-402.
		float b = SHeight/2;
		return new Rect(2,Screen.height-b-2,b,b);
	}

	//------------------Crear la asincronizacion para navegas entre escenas--------------//
	public void Navegate(ref AsyncOperation asyncoper, ref GUITexture fondo, Texture LoadingTexture, string level){
		// Loading starts at once; the loading texture is set only when the call returned an
		// operation, so a failed start leaves the background unchanged.
		asyncoper = Application.LoadLevelAsync(level);

		if (asyncoper != null)
			fondo.texture = LoadingTexture;//Imagen de Loading
	}
	
	//-------------Metodo para poner el tiempo correctamente en formato texto----------------//
	public GUIStyle StyleForTimes(Font fuente){
		// Font size scales with width: a 1400px-wide screen gives 1400/28 = 50.
		int numero = Screen.width/28;
		return new GUIStyle{
			font = fuente,
			alignment = TextAnchor.MiddleCenter,
			fixedWidth = widthLabel,
			fontSize = numero,
			normal = new GUIStyleState{ textColor = Color.blue}
		};
	}
	
	//---------------Obtener el tiempo que lleva en el nivel----------------//
	public void TimeRunning(int minutes, float starTime, ref GUITexture Resultado, Texture TiempoFin, ref bool GameOver, int levelCurrent, ref int [] arrayPuntaje, ref string text, System.Action<AudioClip> PlaySound,AudioClip audioFalled){
		// Resets timeScale each call, so a level paused by an earlier timeout resumes once this
		// runs again.
		Time.timeScale=1;
		
		float timeDifference = (Time.timeSinceLevelLoad - starTime);
		// The extra second keeps "00:00" from showing for a whole second before the timeout; with
		// minutes = 2, 121s remain at load.
		float difference = ((1+(minutes*60))) - timeDifference;
		// minutess and seconds are whole floats, so the zero test below compares exact values.
		float minutess = Mathf.FloorToInt(difference / 60f);
		float seconds = Mathf.FloorToInt(difference % 60f);
		
		// Fires only while the remaining time floors to 0:00, i.e. between 1s and 0s left; a frame
		// gap longer than that skips it and the time goes negative.
		if(minutess == 0 && seconds == 0){
			PlaySound(audioFalled);
			Time.timeScale=0;
			Resultado.texture=TiempoFin;
			GameOver = true;
			// levelCurrent is 1-based; 0 would index -1 and throw.
			arrayPuntaje[levelCurrent-1] = 3;
		}
		text = string.Format("{0:00}:{1:00}", minutess, seconds); //mustra el tiempo
	}

	//-------------Metodo para obtener las dimensiones de donde se van a poner los botones -----------------//
	public Rect[] GetRectOptionButtonsE3(float ScreenWidth, float ScreenHeight){
		// Despite its name this is a width (a fifth of the screen), used as the reset button
		// width.
		float buttonHeight = ScreenWidth/5f;
		float b = ScreenHeight/7;
		float c = ScreenHeight/4.5f;
		float d = ScreenWidth/3.0f;
		float e = ScreenWidth-d-ScreenWidth/37;
		float f = ScreenHeight/45;
		// g, k and i stack three option buttons of height c up the right column, each offset by
		// f-sized gaps; the ratios leave room for the text box below.
		float g = ScreenHeight-3f*c-10*f;
		float k = ScreenHeight-2f*c-9*f;
		float i = ScreenHeight-c-8*f;
		float l = ScreenWidth/7.5f;
		float m = ScreenHeight/9;
		float n = ScreenHeight/12;

		// Order matters to callers: 0-2 view buttons, 3 new answer, 4 reset/mode, 5 text strip.
		return new Rect[]{ new Rect(e,g,d,c), new Rect(e, k, d, c), new Rect(e ,i , d , c), new Rect(e+(d/2)-l/2, Screen.height - m-1.5f*f , l, m),
			new Rect (e+(d/2)-buttonHeight/2, Screen.height-b-f, buttonHeight,b), new Rect(e,Screen.height-n-5,d,n) };//0-2 botones de vistas | 3 Crear nueva respuesta | 4 resetear| 5 texto
	}

	//--------------Rectangulo para todos los botones , salvo de la escapenzdcsa--------------//
	public Rect GetRectBack(float ScreenHeight){
		float d = ScreenHeight/7;
		return new Rect(5,ScreenHeight-d-3,d,d) ;
	}

	//--------------Rectangulo para los botones de la esaciena 1 y 2-------------//
	public Rect[] GetRectsOptions(float ScreenWidth, float ScreenHeight){
		// Stores widthOption and topOption for GetRectRegresarCenter; both option squares share
		// one top edge and sit 10px either side of centre.
		widthOption = ScreenHeight/5;
		topOption = ScreenHeight-widthOption - ScreenHeight/11;
		return new Rect[]{new Rect(((ScreenWidth/2)-widthOption-10), topOption, widthOption, widthOption), new Rect(((ScreenWidth/2)+10), topOption, widthOption, widthOption)};
	}

	//--------------Rectangulo para la imagen de resultado, igual a GameOver-----------------//
	public Rect GetRectResultado(float ScreenWidth, float ScreenHeight){
		// Three fifths of each screen dimension, centred horizontally, raised by a twelfth-ish
		// margin above the bottom.
		float a = 3*ScreenWidth/5;
		float b = 3*ScreenHeight/5;
		return new Rect(ScreenWidth/2-a/2,ScreenHeight-b-ScreenHeight/11,a, b);
	}

	//-------------Botones de rotacion------------------//
	public void ButtonsRotation(bool MarkerActive,int idObject,ref GameObject[] objects,GUIStyle[]StylesButtonsRotation){

		// Disables all following GUI controls in this OnGUI pass when no marker or no object;
		// callers after this inherit the state until reset.
		GUI.enabled = MarkerActive && idObject != -1;

		// Buttons form a cross: left/reset/right on one row, up above reset, down at the bottom,
		// each separated by 2px.
		float buttonsRotation = Screen.height/8;
		float offset = buttonsRotation+2;

		if(GUI.RepeatButton(new Rect(Screen.width/2-3f*buttonsRotation/2-2,Screen.height-2f*offset, buttonsRotation,buttonsRotation), string.Empty, FindGUIStyleButtonsRotation("Left",StylesButtonsRotation))){
			// RepeatButton rotates 4 degrees every GUI event while held, so speed depends on event
			// rate.
			objects[idObject].transform.Rotate(0,-4,0);
		}
		if(GUI.Button(new Rect(Screen.width/2-buttonsRotation/2,Screen.height-2f*offset, buttonsRotation,buttonsRotation), string.Empty, FindGUIStyleButtonsRotation("Reset",StylesButtonsRotation))){
			// Reset uses a plain Button so one press restores identity rotation.
			objects[idObject].transform.localRotation = Quaternion.Euler(0,0,0);
		}
		if(GUI.RepeatButton(new Rect(Screen.width/2+buttonsRotation/2+2,Screen.height-2f*offset, buttonsRotation,buttonsRotation), string.Empty, FindGUIStyleButtonsRotation("Right",StylesButtonsRotation))){
			objects[idObject].transform.Rotate(0,4,0);
		}
		if(GUI.RepeatButton(new Rect(Screen.width/2-buttonsRotation/2,Screen.height-3f*offset, buttonsRotation,buttonsRotation), string.Empty, FindGUIStyleButtonsRotation("Up",StylesButtonsRotation))){
			objects[idObject].transform.Rotate(4,0,0);
		}
		if(GUI.RepeatButton(new Rect(Screen.width/2-buttonsRotation/2,Screen.height-buttonsRotation-2, buttonsRotation,buttonsRotation), string.Empty, FindGUIStyleButtonsRotation("Down",StylesButtonsRotation))){
			objects[idObject].transform.Rotate(-4,0,0);
		}
	}

	//---------------Metodo para saber cual StylesButtonsRotation usar-------------------------//
	private GUIStyle FindGUIStyleButtonsRotation(string name, GUIStyle[]StylesButtonsRotation){
		// Throws if no style carries this exact name, so the inspector array must include "Left",
		// "Right", "Up", "Down" and "Reset".
		var a = StylesButtonsRotation.First (x => x.name == name);
		return a;
	}
	
	//-------------Metodo para reemplazar la imagen de los botones con respecto a las opciones seleccionadas--------//
	public void ChangeStylesButtonsOptions(ref GUIStyle[] Style1, ref GUIStyle[] Style2, ref GUIStyle[] Style3, int pos, Texture[] texture1, Texture texture2, Texture texture3){
		// The chosen button gets its active texture and the other two get their normal textures,
		// so exactly one view shows as selected at pos.
		Style1[pos].normal.background = (Texture2D) texture1[pos];
		Style2[pos].normal.background = (Texture2D) texture2;
		Style3[pos].normal.background = (Texture2D) texture3;
	}

	//---------------Rectangulo del Capa de tiempo-------------------//
	public Rect[] GetRectsCapaTiempoAndLabel (float SWidth, float SHeight){
		// Sets widthLabel for StyleForTimes, so this must run before that style is built.
		widthLabel = SWidth/10f;
		float canvasWidth = SWidth/6.5f;
		// Cast to int before dividing, so the height is truncated whole pixels: width 1000 gives
		// 40.
		float canvasHeight = (int)SWidth/25;
		float LWidth = SWidth-widthLabel-SWidth/70f;
		float LHeight = SHeight/29f;
		return new Rect[]{ new Rect(LWidth-SWidth/22f,SHeight-canvasHeight-SHeight/25f,canvasWidth,canvasHeight+SHeight/30) , new Rect(LWidth, LHeight, widthLabel, canvasHeight)};
	}

	//---------------Rect y Texture para ver en 3D-------------//
	public Rect GetRectVer3D(float SWidth, float SHeight){
		float a = SWidth/4;
		float b = SHeight/8.3f;
		// Overwrites the same fields as GetRectsOptions so the back button in 3D view lines up
		// with the option squares.
		widthOption = SHeight/5;
		topOption = SHeight - widthOption-SHeight/11;
		return new Rect(Screen.width/2-a/2,topOption,a,b);
	}

	//--------------Rect botona regresar de la vista del 3D------------//
	public Rect GetRectRegresarCenter(float SWidth){
		return new Rect(SWidth/2 - widthOption/2,topOption, widthOption, widthOption);
	}

	//------------Rect para la intrucciones del nivel-----------------------//
	public Rect GetRectInstructions(float SWidth, float SHeight){
		float a = 3*SWidth/4;
		float b = 4*SHeight/5;
		return new Rect(SWidth/2-a/2,SHeight/6,a, b);
	}

	//-------------Botones de Previous y Next------------------//
	public void ButtonsInstructions(ref int ContInstruction, Texture[] TextureInstructions, GUIStyle[] StylesPreviousNext, bool isLoading,
	                                ref GUITexture Instructions, System.Action<AudioClip> PlaySound, AudioClip sound, System.Action function){

		//------------------boton Anterior-------------//
		float buttonWidth = Screen.width/6;
		// Previous sits bottom-left and next bottom-right, both a sixth of the width wide.
		float buttonheight = Screen.height/9;
		float offset = Screen.height-buttonheight-3;

		Rect previous = new Rect(5,offset,buttonWidth,buttonheight);
		Rect next = new Rect(Screen.width-buttonWidth-3,offset,buttonWidth,buttonheight);

		// Previous shows only past the first page and before the counter has run past the last
		// index.
		if(ContInstruction > 0 && ContInstruction <= TextureInstructions.Length-1){
			if(GUI.Button(previous,string.Empty,StylesPreviousNext[0])){//mirar que imagen esta activa para poder ir a la atras o no
				PlaySound(sound);
				Instructions.texture = TextureInstructions[ContInstruction-=1];
			}
		}

		// Next stays available on the last page; pressing it there clears the texture, runs the
		// callback and moves the counter past the end, which hides both buttons afterwards.
		if(ContInstruction < TextureInstructions.Length && !isLoading){
			if(GUI.Button(next,string.Empty,StylesPreviousNext[1])){
				PlaySound(sound);
				// Compares by reference to the last texture, so a repeated texture earlier in the
				// array would end the instructions early.
				if(Instructions.texture == TextureInstructions.Last()){
					Instructions.texture = null;
					function();
					ContInstruction+=1;
				}
				else
					Instructions.texture = TextureInstructions[ContInstruction+=1];
			}
		}
	}
}
