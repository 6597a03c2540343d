/*
 * Holds the per-scene, per-level hit and attempt counts shared with the level scenes, and draws
 * the menu's back button. Pressing it zeroes those counts and the three score arrays, then loads
 * the mode-selection scene.
 */
using UnityEngine;
using System.Linq;

public class ControlSceneMenu : MonoBehaviour {

	public Texture imagenSalir, LoadingTexture;
	public static bool SalirPressed;
	public AudioClip audio1, audio2;

	/// <summary>
	/// Rows are scene types 1 to 3 and columns levels 1 to 6, indexed as [TypeScene - 1,
	/// LevelCurrent - 1]; being static, the counts survive scene loads until reset here.
	/// </summary>
	private static int[,] _Aciertos = new int[3, 6], intentos = new int[3, 6];
	public static int[,] Intentos {
		get { return intentos; } set { intentos = value; }
	} public static int[,] Aciertos {
		get { return _Aciertos; }
		set { _Aciertos = value; }
	}

	public GUIStyle styleSi, styleNo, styleBack;
	private float widthMsjSalir,
				  heightMsjSalir,
				  leftMsjSalir,
				  topMsjSalir,
				  widthButton,
				  heightButton,
				  leftSi,
				  leftNo,
				  top;
	private Rect rectSi, rectNo, rectFondo;
	private GUITexture Fondo;
	private Operations OperationsScene;
	private AsyncOperation asyncoper;

	void Start() {
		Fondo = GameObject.FindObjectsOfType<GUITexture>().First(x => x.name == "fondo");
		SalirPressed = false;
		this.OperationsScene = new Operations();
	}

	void Update() {
		rectFondo = new Rect(0, 0, Screen.width, Screen.height);
		Fondo.pixelInset = rectFondo;
	}

	void Salir() {
		if(!ajustar1.isLoading) {
			if(GUI.Button(this.OperationsScene.GetRectBack(Screen.height), string.Empty, styleBack)) {
				// Set before navigating, so further clicks are ignored while loading.
				ajustar1.isLoading = true;

				for(int a = 0; a < Aciertos.GetLength(0); a++) {
					for(int i = 0; i < Aciertos.GetLength(1); i++) {
						Aciertos[a, i] = Intentos[a, i] = 0;
					}
				}

				for(int i = 0; i < 6; i++)
					CustomButtons.PuntajeE1[i] = CustomButtons.PuntajeE2[i] = CustomButtons.PuntajeE3[i] = 0;
				this.OperationsScene.Navegate(ref this.asyncoper, ref this.Fondo, LoadingTexture, "SelectMode");
				audio.PlayOneShot(audio1);
			}
		}
	}

	void OnGUI() {
		this.Salir();
	}

}
