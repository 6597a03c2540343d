/*
 * Mode-selection screen: the free-mode button records free mode in a static flag and loads the
 * menu. The back button opens a confirmation dialog; yes loads the main menu scene and no closes
 * the dialog. Update recomputes the layout from the screen size every frame.
 */
using UnityEngine;
using System.Linq;

public class ControlSceneMode : MonoBehaviour {

	public GUIStyle Back,
					Libre,
					Quiz,
					styleSi,
					styleNo;
	public Texture LoadingTexture,
				   imagenSalir,
				   TextureTextSelectMode;
	public AudioClip soundButton, SoundButtonOption;
	private Operations OperationScene;
	private Rect RectBack, RectLibre, RectQuiz, rectNo, rectSi;
	private GUITexture fondo, DialogSalir, TextSelectMode;
	private float widthText, heightText, widthButtonModes, heightButtonModes, leftButtonModes, widthButton, heightButton, leftSi, leftNo, top,
				widthMsjSalir, heightMsjSalir, leftMsjSalir, topMsjSalir;
	private AsyncOperation asyncoper;
	private bool isLoading, SalirPressed;
	/// <summary>
	/// Static so other scenes read it through IsLibre; Start clears it, so arriving here always
	/// starts outside free mode.
	/// </summary>
	private static bool isLibre;

	void Start() {
		isLibre = false;
		this.OperationScene = new Operations();
		fondo = GameObject.FindObjectsOfType<GUITexture>().First(x => x.name == "Fondo");
		TextSelectMode = GameObject.FindObjectsOfType<GUITexture>().First(x => x.name == "TextSelectMode");
		DialogSalir = GameObject.FindObjectsOfType<GUITexture>().First(x => x.name == "DialogSalir");
	}

	public static bool IsLibre { get { return isLibre; } }

	void Update() {
		fondo.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
		widthText = Screen.width / 2;
		heightText = Screen.height / 13;
		// Screen sizes are ints, so the divisions truncate; at 1280x720 the text is 640 by 55
		// pixels, centered and 10 pixels below the top edge.
		TextSelectMode.pixelInset = new Rect(Screen.width / 2 - widthText / 2f, Screen.height - heightText - 10, widthText, heightText);
		widthButtonModes = Screen.width / 3.5f;
		heightButtonModes = Screen.width / 10;
		leftButtonModes = (Screen.width - widthButtonModes) / 2f;
		// At 1280x720 the button is about 365.7 by 128, left at about 457.1, with its top at
		// 720/1.7 - 138, about 285.5.
		RectLibre = new Rect(leftButtonModes, (Screen.height / 1.7f - heightButtonModes - 10), widthButtonModes, heightButtonModes);
		widthMsjSalir = 2 * Screen.width / 3;
		heightMsjSalir = Screen.height - Screen.height / 15;
		leftMsjSalir = Screen.width / 2 - widthMsjSalir / 2;
		topMsjSalir = Screen.height / 2 - heightMsjSalir / 2;
		DialogSalir.pixelInset = new Rect(leftMsjSalir, topMsjSalir, widthMsjSalir, heightMsjSalir);
	}

	void OnGUI() {
		if(!SalirPressed && !isLoading) {
			if(GUI.Button(RectLibre, string.Empty, Libre)) {
				TextSelectMode.texture = null;
				audio.PlayOneShot(soundButton);
				isLoading = isLibre = true;
				this.OperationScene.Navegate(ref this.asyncoper, ref this.fondo, LoadingTexture, "Menu");
			}
			this.Salir();
		} this.OptionsBeforeSalir();
	}

	void OptionsBeforeSalir() {
		if(SalirPressed) {
			widthButton = Screen.width / 6;
			heightButton = Screen.height / 9;
			// Yes and No are one button width apart, mirrored around the screen center.
			leftSi = Screen.width / 2 - 3 * widthButton / 2;
			leftNo = Screen.width / 2 + widthButton / 2;
			top = Screen.height - heightButton - Screen.height / 9;
			rectSi = new Rect(leftSi, top, widthButton, heightButton);
			rectNo = new Rect(leftNo, top, widthButton, heightButton);

			if(GUI.Button(rectSi, string.Empty, styleSi)) {
				audio.PlayOneShot(SoundButtonOption);
				Application.LoadLevel("menuprincipalTuto");
			}
			if(GUI.Button(rectNo, string.Empty, styleNo)) {
				audio.PlayOneShot(SoundButtonOption);
				SalirPressed = false;
				DialogSalir.texture = null;
				TextSelectMode.texture = TextureTextSelectMode;
			}
		}
	}

	void Salir() {
		if(!SalirPressed) {
			RectBack = this.OperationScene.GetRectBack(Screen.height);
			if(GUI.Button(RectBack, string.Empty, Back)) {
				audio.PlayOneShot(soundButton);
				DialogSalir.texture = imagenSalir;
				TextSelectMode.texture = null;
				SalirPressed = true;
			}
		}
	}
}
