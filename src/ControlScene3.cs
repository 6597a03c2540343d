/*
 * Runs one level of a timed choice question: instruction pages come first, then the player picks
 * one of three view options (F, L or A) and confirms it against the level's fixed answer. Start
 * caches the option buttons' unselected backgrounds. Update freezes time and sizes every
 * GUITexture to the screen. OnGUI draws the back, option, instruction and game-over buttons,
 * driven by shared flags such as GameOver, isLoading and SalirPressed. In quiz mode each outcome
 * is posted to a server, and the follow-up (menu, retry or solution scene) runs only after the
 * reply "1"; in free mode it runs at once.
 */
using UnityEngine;
using System.Collections;
using System.Linq;

public class ControlScene3 : MonoBehaviour {

	#region defVar

	/// <summary>
	/// Indexed by CustomButtons.LevelCurrent - 1, so each array needs one style per level; only the
	/// current level's entry is read or changed.
	/// </summary>
	public GUIStyle[] StyleOptionFrente;
	public GUIStyle[] StyleOptionLado;
	public GUIStyle[] StyleOptionArriba = new GUIStyle[6];
	public GUIStyle[] StylesPreviousNext = new GUIStyle[2];
	public Texture TextureCapaTiempo,
					Ganaste,
					Perdiste,
					TiempoFin,
					SalirJuego;
	public Texture TextureSelectOption;
	public Texture[] TextureActiveFrente,
					 TextureActiveLado,
					 TextureActiveArriba = new Texture[6],
					 TextureInstructions,
					 TextureQuestion;

	public GUIStyle StyleVer3D,
					styleButtonOkey,
					styleBack,
					styleReintentar;

	public Font fuente;

	public AudioClip audioWinner,
					 audioFalled,
					 audioButtonScene,
					 audioOptions,
					 audioInstructions;

	public GUIStyle[] StylesOptionGameOverSiNo = new GUIStyle[2];
	/// <summary>
	/// Unselected backgrounds of the current level's option styles in the order front, side, top,
	/// used to undo highlighting when another option is picked or the round restarts.
	/// </summary>
	private Texture[] TextureNormal = new Texture[3];
	private AsyncOperation asyncoper;
	private Operations OperationsScene = new Operations();
	private GUITexture fondo,
						Resultado,
						CapaTiempo,
						SelectOption,
						Instructions;
	private string OptionSelected = string.Empty;
	/// <summary>
	/// Correct option per level, indexed by LevelCurrent - 1; for example level 3 expects "L", so
	/// only the side button wins there.
	/// </summary>
	private string[] Answers = new string[] { "F", "A", "L", "A", "F", "L" };
	private bool SalirPressed = false, GameOver = false, isLoading = false;
	private float widthVer3D, heightVer3D, startTime, topSelectOption, leftSelectOption, widthSelectOption, heightSelectOption;
	private string text, url = "http://registro.example/RegisterIntentos.aspx";
	private Rect rectVer3D, rectReintentar;
	private Rect RectBack;
	private bool SiPressed, isReintentar;
    private bool isWinner, IsLosed;
	private Rect[] rects, rectCapaTiempoLabel, rectsOptions;
	/// <summary>
	/// Instruction pages passed so far; once it equals Textures.Length the question is playable.
	/// </summary>
	private int ContInstruction = 0;
	private Texture[] Textures;

	#endregion

	void Start() {
		Resultado = GameObject.FindObjectsOfType<GUITexture>().First(x => x.name == "Resultado");
		SelectOption = GameObject.FindObjectsOfType<GUITexture>().First(x => x.name == "SelectOption");
		fondo = GameObject.FindObjectsOfType<GUITexture>().First(x => x.name == "fondo");
		CapaTiempo = GameObject.FindObjectsOfType<GUITexture>().First(x => x.name == "CapaTiempo");
		Instructions = GameObject.FindObjectsOfType<GUITexture>().First(x => x.name == "Instructions");
		// Read before any selection changes these styles; LevelCurrent is 1-based, so level 1
		// reads index 0.
		TextureNormal[0] = StyleOptionFrente[CustomButtons.LevelCurrent - 1].normal.background;
		TextureNormal[1] = StyleOptionLado[CustomButtons.LevelCurrent - 1].normal.background;
		TextureNormal[2] = StyleOptionArriba[CustomButtons.LevelCurrent - 1].normal.background;

		Textures = TextureInstructions;
        // Later levels get a one-step instruction sequence made of only the last page.
        if (CustomButtons.LevelCurrent > 1) {
            Textures = new Texture[1];
			Textures[0] = TextureInstructions.Last();
		}
		Instructions.texture = Textures[0];
	}

	void Update() {
		// Set every frame, so scaled time stays frozen; only the reply path back to the menu sets
		// it to 1 before loading.
		Time.timeScale = 0f;
		rects = this.OperationsScene.GetRectOptionButtonsE3(Screen.width, Screen.height);

		fondo.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		Instructions.pixelInset = OperationsScene.GetRectInstructions(Screen.width, Screen.height);
		leftSelectOption = 5 * Screen.width / 11;
		topSelectOption = Screen.height / 21;
		widthSelectOption = Screen.width / 4;
		heightSelectOption = Screen.height / 4;
		SelectOption.pixelInset = new Rect(leftSelectOption, topSelectOption, widthSelectOption, heightSelectOption);
		rectCapaTiempoLabel = this.OperationsScene.GetRectsCapaTiempoAndLabel(Screen.width, Screen.height);
		CapaTiempo.pixelInset = rectCapaTiempoLabel[0];
		Resultado.pixelInset = this.OperationsScene.GetRectResultado(Screen.width, Screen.height);

		// While instruction pages remain, the neutral background at index 6 is shown, and
		// afterwards the level's question. This is skipped once the round ends or a scene loads,
		// so result backgrounds are not overwritten.
		if(!this.GameOver && !this.isLoading) {
			if(ContInstruction < Textures.Length)
				fondo.texture = TextureQuestion[6];
			else fondo.texture = TextureQuestion[CustomButtons.LevelCurrent - 1];
		}
	}

	void SendDates(int calificacion, bool acierto) {
		WWWForm form = new WWWForm();
		form.AddField("nickestudiante", LoginController.User);
		form.AddField("codigosesion", ValidacionSesion.Codigosesion);
		form.AddField("actividad", ajustar1.TypeScene.ToString() + CustomButtons.LevelCurrent.ToString());
		form.AddField("tiempo", "0:" + text);
		form.AddField("escenario", ajustar1.TypeScene);
		// The compound assignment stores and returns the incremented attempt count, so a level's
		// first post sends 1.
		int intentos = ControlSceneMenu.Intentos[ajustar1.TypeScene - 1, CustomButtons.LevelCurrent - 1] += 1;
		if(acierto)
			ControlSceneMenu.Aciertos[ajustar1.TypeScene - 1, CustomButtons.LevelCurrent - 1]++;
		form.AddField("NumIntentos", intentos);
		form.AddField("calificacion", calificacion);
		WWW www = new WWW(url, form);
		StartCoroutine(RequestIntento(www));
	}

	/// <summary>
	/// Waits for the post, then runs whichever action set its flag before sending: leave to the
	/// menu, retry, or open the solution scene. A reply other than "1" changes nothing, and a
	/// transport error is only printed.
	/// </summary>
	IEnumerator RequestIntento(WWW www) {
		yield return www;
		if(www.error == null) {
			if(www.text.Equals("1")) {
				if(SiPressed) {
					Resultado.texture = null;
					isLoading = true;
					Time.timeScale = 1f;
					this.OperationsScene.Navegate(ref this.asyncoper, ref this.fondo, TextureQuestion[7], "MenuE1");
				} else if(isReintentar) {
					isReintentar = false;
					this.btn_Reintentar();
				} else if(isWinner || IsLosed) {
					isWinner = IsLosed = false;
					this.SalirEscena("SolutionE3");
				}
			}
		} else
			print("error: " + www.error);
	}

	void OnGUI() {
		this.Salir();

		// Options and the timer are drawn only while no instruction texture is shown.
		if(Instructions.texture == null) {
			this.ButtonsOptions();
			this.TimeElapsed();
		}
		this.OperationsScene.ButtonsInstructions(ref ContInstruction, Textures, StylesPreviousNext, isLoading, ref Instructions, this.PlaySound(audioInstructions), audioInstructions, () => this.AssignTextureCapaTiempo());
		this.ButtonsGameOver();
	}

	/// <summary>
	/// Returns an action that ignores its argument and plays the captured clip, for helpers that
	/// take a callback.
	/// </summary>
	System.Action<AudioClip> PlaySound(AudioClip sound) {
		return (a) => { audio.PlayOneShot(sound); };
	}

	void AssignTextureCapaTiempo() {
		this.CapaTiempo.texture = TextureCapaTiempo;
	}

	void ButtonsGameOver() {
		if(GameOver && !isLoading) {
			this.rectsOptions = this.OperationsScene.GetRectsOptions(Screen.width, Screen.height);
			if(SalirPressed) {
				Time.timeScale = 0f;
				// Confirming exit stores score 4. In quiz mode, unless the level's hit count is
				// exactly 1, the attempt is posted first and the menu loads from RequestIntento.
				if(GUI.Button(rectsOptions[0], string.Empty, StylesOptionGameOverSiNo[0])) {
					audio.PlayOneShot(audioOptions);
					CustomButtons.PuntajeE3[CustomButtons.LevelCurrent - 1] = 4;
					if(!ControlSceneMode.IsLibre && ControlSceneMenu.Aciertos[ajustar1.TypeScene - 1, CustomButtons.LevelCurrent - 1] != 1) {
						SiPressed = true;
						this.SendDates(1, false);
					} else {
						SalirEscena("MenuE1");
					}
				}
				// Declining resumes play by clearing the exit state and restoring the timer layer.
				if(GUI.Button(rectsOptions[1], string.Empty, StylesOptionGameOverSiNo[1])) {
					audio.PlayOneShot(audioOptions);
					GameOver = SalirPressed = false;
					Resultado.texture = null;
					CapaTiempo.texture = TextureCapaTiempo;
				}
			}

			if(!isLoading && !SalirPressed) {
				if(GUI.Button(this.OperationsScene.GetRectVer3D(Screen.width, Screen.height), string.Empty, StyleVer3D)) {
					audio.Stop();
					audio.PlayOneShot(audioOptions);
					// Quiz mode posts score 2 for a win or 1 for a loss and leaves the scene
					// change to the reply; with neither flag set nothing happens. Free mode, or a
					// level with a hit count of 1, opens the solution scene at once.
					if(!ControlSceneMode.IsLibre && ControlSceneMenu.Aciertos[2, CustomButtons.LevelCurrent - 1] != 1) {
						if(isWinner) {
							this.SendDates(2, true);
						} else if(IsLosed) {
							this.SendDates(1, false);
						}
					} else {
						SalirEscena("SolutionE3");
					}
				}

				// Retry appears only for stored scores 2, 3 or 4, never after a win, which stores
				// 1; it reuses the back-button rectangle Salir last computed.
				if(CustomButtons.PuntajeE3[CustomButtons.LevelCurrent - 1] > 1 && CustomButtons.PuntajeE3[CustomButtons.LevelCurrent - 1] < 5) {
					if(GUI.Button(RectBack, string.Empty, styleReintentar)) {
						audio.Stop();
						audio.PlayOneShot(audioOptions);
						if(!ControlSceneMode.IsLibre && ControlSceneMenu.Aciertos[2, CustomButtons.LevelCurrent - 1] != 1) {
							isReintentar = true;
							this.SendDates(1, false);
						} else {
							this.btn_Reintentar();
						}
					}
				}
			}
		}
	}


	/// <summary>
	/// Restarts the round: the timer text goes back to 03:00 measured from now, no option is
	/// selected, and the three option styles get their cached backgrounds back.
	/// </summary>
	void btn_Reintentar() {
		text = "03:00";
		OptionSelected = string.Empty;
		startTime = Time.timeSinceLevelLoad;
		GameOver = false;
		CapaTiempo.texture = TextureCapaTiempo;
		Resultado.texture = null;
		StyleOptionFrente[CustomButtons.LevelCurrent - 1].normal.background = (Texture2D)TextureNormal[0];
		StyleOptionLado[CustomButtons.LevelCurrent - 1].normal.background = (Texture2D)TextureNormal[1];
		StyleOptionArriba[CustomButtons.LevelCurrent - 1].normal.background = (Texture2D)TextureNormal[2];
	}

	void SalirEscena(string level) {
		// Setting both flags stops Update and OnGUI from drawing play controls while the next
		// scene loads.
		GameOver = isLoading = true;
		this.Resultado.texture = this.Instructions.texture = null;
		this.OperationsScene.Navegate(ref this.asyncoper, ref this.fondo, TextureQuestion[7], level);
	}

	void Salir() {
		if(!GameOver && !isLoading) {
			// The back button is shown only on the first instruction page or after all pages are
			// done.
			if(ContInstruction == 0 || ContInstruction == Textures.Length) {
			this.RectBack = this.OperationsScene.GetRectBack(Screen.height);
			if(GUI.Button(this.RectBack, string.Empty, styleBack)) {
				// During play it opens the exit confirmation; on the first instruction page it
				// returns straight to the menu.
				if(ContInstruction == Textures.Length) {
					audio.PlayOneShot(audioButtonScene);
					GameOver = SalirPressed = true;
					SelectOption.texture = null;
					fondo.texture = TextureQuestion[6];
					Resultado.texture = SalirJuego;
				} else {
					audio.PlayOneShot(audioInstructions);
					SalirEscena("MenuE1");
				}
			}
			}
		}
	}

	void ButtonsOptions() {
		if(!GameOver && !SalirPressed) {

			if(GUI.Button(rects[0], string.Empty, StyleOptionFrente[CustomButtons.LevelCurrent - 1])) {
				audio.PlayOneShot(audioButtonScene);
				OptionSelected = "F";
				SelectOption.texture = null;
				// The chosen button's style set goes first with its active textures; the other two
				// are passed with their cached normal backgrounds.
				this.OperationsScene.ChangeStylesButtonsOptions(ref StyleOptionFrente,
																ref StyleOptionLado,
																ref StyleOptionArriba,
																CustomButtons.LevelCurrent - 1,
																TextureActiveFrente,
																TextureNormal[1],
																TextureNormal[2]);
			}
			if(GUI.Button(rects[1], string.Empty, StyleOptionLado[CustomButtons.LevelCurrent - 1])) {
				audio.PlayOneShot(audioButtonScene);
				OptionSelected = "L";
				SelectOption.texture = null;
				this.OperationsScene.ChangeStylesButtonsOptions(ref StyleOptionLado,
																ref StyleOptionFrente,
																ref StyleOptionArriba,
																CustomButtons.LevelCurrent - 1,
																TextureActiveLado,
																TextureNormal[0],
																TextureNormal[2]);
			}
			if(GUI.Button(rects[2], string.Empty, StyleOptionArriba[CustomButtons.LevelCurrent - 1])) {
				audio.PlayOneShot(audioButtonScene);
				OptionSelected = "A";
				SelectOption.texture = null;
				this.OperationsScene.ChangeStylesButtonsOptions(ref StyleOptionArriba,
																ref StyleOptionFrente,
																ref StyleOptionLado,
																CustomButtons.LevelCurrent - 1,
																TextureActiveArriba,
																TextureNormal[0],
																TextureNormal[1]);
			}
			if(GUI.Button(rects[3], string.Empty, styleButtonOkey)) {
				audio.PlayOneShot(audioButtonScene);
				// Confirming with nothing chosen only shows the select-an-option prompt.
				if(OptionSelected.Equals(string.Empty))
					SelectOption.texture = TextureSelectOption;
				else {
					GameOver = true;
					// A right answer stores score 1, a wrong one score 2.
					if(OptionSelected.Equals(Answers[CustomButtons.LevelCurrent - 1])) {
                        isWinner = true;
                        IsLosed = false;
						this.WinOrLosing(1, Ganaste, audioWinner);
					} else {
                        IsLosed = true;
                        isWinner = false;
						this.WinOrLosing(2, Perdiste, audioFalled);
					}
				}
			}
		}
	}

	/// <summary>
	/// Plays the clip, stores the score, shows the result image and switches to the neutral
	/// background; both callers set GameOver first.
	/// </summary>
	void WinOrLosing(int score, Texture TextureWL, AudioClip sound) {
		audio.PlayOneShot(sound);
		CustomButtons.PuntajeE3[CustomButtons.LevelCurrent - 1] = score;
		Resultado.texture = TextureWL;
		fondo.texture = TextureQuestion[6];
	}


	void TimeElapsed() {
		if(Resultado.texture == null) {
			// The timer runs only while no result is shown; GameOver, the result texture, the
			// scores and the text are passed by reference so TimeRunning can end the round.
			this.OperationsScene.TimeRunning(2, startTime, ref this.Resultado, TiempoFin, ref this.GameOver, CustomButtons.LevelCurrent, ref CustomButtons.PuntajeE3, ref text, this.PlaySound(audioFalled), audioFalled);
		}

		if(!GameOver && !isLoading) {
			GUI.Label(rectCapaTiempoLabel[1], text, this.OperationsScene.StyleForTimes(fuente));
		} else {
			CapaTiempo.texture = null;
			// A time-out counts as a loss, so the solution button then posts score 1.
			if(Resultado.texture == TiempoFin) {
				fondo.texture = TextureQuestion[6];
                IsLosed = true;
            }
		}
	}
}
