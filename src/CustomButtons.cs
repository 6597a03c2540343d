/*
 * Draws a grid of six level buttons over a background chosen by the static `ajustar1.TypeScene`
 * value (1 to 3), and shows a score indicator under each button. `Start` finds the named
 * `GUITexture` objects in the scene and sets their images from the matching `PuntajeE` score
 * array. `Update` recomputes the layout from the screen size every frame. `OnGUI` draws the back
 * button and the grid, unlocking each later button from the scores. A click starts an asynchronous
 * scene load through `Operations`, after which `isLoading` stops all further drawing.
 */
using System.Linq;
using UnityEngine;

public class CustomButtons : MonoBehaviour {
    #region Public Variables

    /// <summary>
    /// Needs at least six styles, one per grid button in the same order as `rects`.
    /// </summary>
    public GUIStyle[] StyleEnabled;
    /// <summary>
    /// Indexed by `TypeScene` minus one in `Start`, so entries 0 to 2 must be set.
    /// </summary>
    public Texture[] TextureBackgrounds = new Texture[3];
    /// <summary>
    /// `Normal`, `Correct` and `False` are the indicator images `AssignRates` picks for a score of
    /// 0, 1 and any other value.
    /// </summary>
    public Texture Normal;
    public Texture Correct;
    public Texture False;

    public Texture imgLoading;
    /// <summary>
    /// Static so the loaded scene can read it; `Start` resets it to 0 and `Navegate` sets it to the
    /// clicked index plus one for scene types 2 and 3.
    /// </summary>
    public static int LevelCurrent;
    #endregion

    #region Private Variables
    /// <summary>
    /// Layout values rewritten every `Update` from the screen size; `Initialize` and the indicator
    /// rects are built from them.
    /// </summary>
    private float top;
    private float difAncho;
    private float difAlto;
    private float ScreenWidth;
    private float widthButton;
    private float heightButton;
    private float Mitad_ScreenWidth;
    private float left1;
    private float left2;
    private float left3;
    private AsyncOperation oper;
    private GUITexture Loading;
    private GUITexture fondo;
    /// <summary>
    /// Indicators found by the names c1 to c6, in the same order as the buttons.
    /// </summary>
    private GUITexture[] textureRate = new GUITexture[6];

    /// <summary>
    /// Click results of the last `PutButtons` call; only the array for the current `TypeScene` is
    /// written.
    /// </summary>
    private bool[] buttonsE1 = new bool[6];
    private bool[] buttonsE2 = new bool[6];
    private bool[] buttonsE3 = new bool[6];

    private bool isLoading;
    /// <summary>
    /// `rects` use GUI coordinates, measured down from the top; `rectsRates` are `GUITexture` pixel
    /// insets, measured up from the bottom.
    /// </summary>
    private Rect[] rects = new Rect[6];
    private Rect[] rectsRates = new Rect[6];
    #endregion

    /// <summary>
    /// One score per button and scene type, only read in this class: 0 shows `Normal`, 1 shows
    /// `Correct`, other values show `False`, and 1 to 4 unlock the next button.
    /// </summary>
    public static int[] PuntajeE3 = new int[6];

    public static int[] PuntajeE2 = new int[6];

    public static int[] PuntajeE1 = new int[6];

    /// <summary>
    /// Entry i decides whether button i+1 is enabled; button 0 has no entry because it is always
    /// enabled.
    /// </summary>
    private bool[] pressedE3 = new bool[5];

    private bool[] pressedE2 = new bool[5];

    private bool[] pressedE1 = new bool[5];

    private Operations OperationsScene = new Operations();
    public GUIStyle styleBack;

    public AudioClip audiobutton;
    // Use this for initialization
    void Start () {

        LevelCurrent = 0;
        // LINQ `First` throws when nothing matches, so the scene must contain GUITextures named
        // fondo, Loading and c1 to c6.
        fondo = FindObjectsOfType<GUITexture>().First(x => x.name == "fondo");
        // A `TypeScene` outside 1 to 3 leaves the background and indicators as they are.
        if (ajustar1.TypeScene == 1)
        {
            fondo.texture = TextureBackgrounds[0];
        }
        else if (ajustar1.TypeScene == 2)
        {
            fondo.texture = TextureBackgrounds[1];
        }
        else if (ajustar1.TypeScene == 3)
        {
            fondo.texture = TextureBackgrounds[2];
        }
        Loading = FindObjectsOfType<GUITexture>().First(x => x.name == "Loading");
        for (int i = 0; i < 6; i++)
        {
            // Name "c" + (i+1) pairs c1 with button 0, c2 with button 1, and so on.
            textureRate[i] = FindObjectsOfType<GUITexture>().
                                  First(x => x.name == "c" + (i + 1));
        }

        for (int i = 0; i < 6; i++)
        {
            if (ajustar1.TypeScene == 1)
            {
                AssignRates(PuntajeE1[i], ref textureRate[i]);
            }
            else if (ajustar1.TypeScene == 2)
            {
                AssignRates(PuntajeE2[i], ref textureRate[i]);
            }
            else if (ajustar1.TypeScene == 3)
            {
                AssignRates(PuntajeE3[i], ref textureRate[i]);
            }
        }
        
    }

    /// <summary>
    /// Picks the indicator image for one score. The texture is changed on the referenced object, so
    /// the `ref` is not needed for the change to show.
    /// </summary>
    private void AssignRates(int PuntajeE, ref GUITexture txtureRate)
    {
            if (PuntajeE == 0)
            {
                txtureRate.texture = Normal;
            }
            else if (PuntajeE == 1)
            {
                txtureRate.texture = Correct;
            }
            else if (PuntajeE > 1 || PuntajeE < 5)
            {
                txtureRate.texture = False;
            }
    }
    
    // Update is called once per frame 
    void Update () {
        {
            // Runs every frame, so the background and loading overlay follow a resized window.
            fondo.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
            Loading.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
            // For a 1600x900 screen: `top` = 112 (integer division), `difAlto` ≈ 163.6, `difAncho`
            // = 100, `widthButton` ≈ 269.8, `heightButton` ≈ 236.8.
            top = Screen.height / 8;
            difAlto = Screen.height / 5.5f;
            difAncho = Screen.width / 16;
            widthButton = Screen.width / 5.93f;
            Mitad_ScreenWidth = Screen.width / 2;
            heightButton = Screen.height / 3.8f;

            // Three columns centred on the screen and spaced by `widthButton` + `difAncho`; with
            // 1600 width, `left1` ≈ 295.3, `left2` ≈ 665.1, `left3` ≈ 1034.9.
            left1 = Mitad_ScreenWidth - (3 * widthButton / 2) - (difAncho);
            left2 = Mitad_ScreenWidth - widthButton / 2;
            left3 = Mitad_ScreenWidth + (widthButton / 2) + (difAncho);

            float heightRates = heightButton / 2 - 10;
            float widthRates = widthButton - 18;

            // Subtracting from `Screen.height` turns the top-down row position into a bottom-up
            // inset, so the indicator's top edge meets the bottom of a first-row button, inset 9
            // px on each side.
            rectsRates[0] = new Rect(left1 + 9, Screen.height - (top + heightButton + heightRates),
                                     widthRates, heightRates);
            rectsRates[1] = new Rect(left2 + 9, Screen.height - (top + heightButton + heightRates),
                                     widthRates, heightRates);
            rectsRates[2] = new Rect(left3 + 9, Screen.height - (top + heightButton + heightRates),
                                     widthRates, heightRates);
            
            // The second row's bottom edge is two button heights plus the `difAlto` gap below
            // `top`, matching rows 3 to 5 of `Initialize`.
            rectsRates[3] = new Rect(left1 + 9, Screen.height - (top + 2 * heightButton + difAlto + heightRates),
                                     widthRates, heightRates);
            rectsRates[4] = new Rect(left2 + 9, Screen.height - (top + 2 * heightButton + difAlto + heightRates),
                                     widthRates, heightRates);
            rectsRates[5] = new Rect(left3 + 9, Screen.height - (top + 2 * heightButton + difAlto + heightRates),
                                     widthRates, heightRates);

            for (int i = 0; i < 6; i++)
            {
            	textureRate[i].pixelInset = rectsRates[i];
            }
        }
    }

    private void OnGUI()
    {   
        // `isLoading` is never cleared in this class, so once a load starts nothing more is drawn.
        if (!isLoading)
        {
            Salir();
            if (ajustar1.TypeScene == 1)
            {
                PutButtons(ref buttonsE1, pressedE1);
            }
            else if (ajustar1.TypeScene == 2)
            {
                PutButtons(ref buttonsE2, pressedE2);
            }
            else if (ajustar1.TypeScene == 3)
            {
                PutButtons(ref buttonsE3, pressedE3);
            }

            // Reads all three arrays; a click plays the sound and loads the level for the current
            // scene type.
            for (int i = 0; i < 6; i++)
            {
                if (buttonsE1[i] || buttonsE2[i] || buttonsE3[i])
                {
                    GetComponent<AudioSource>().PlayOneShot(audiobutton);
                    Navegate(ajustar1.TypeScene, i);

                }
            }
            // Runs after the buttons are drawn, so a new score unlocks its button on the next
            // `OnGUI` pass; for example, `PuntajeE2`[0] = 3 enables button 1.
            for(int i = 0 ; i<5; i++)
            {
                pressedE1[i] = PuntajeE1[i]>=1 && PuntajeE1[i] <=4 ? true : false;
                pressedE2[i] = PuntajeE2[i]>=1 && PuntajeE2[i] <=4 ? true : false;
                pressedE3[i] = PuntajeE3[i]>=1 && PuntajeE3[i] <=4 ? true : false;
            }
        }
    }

    private void Navegate(int Scene, int i)
    {
        // Scene type 1 with i = 2 gives "E1P3"; types 2 and 3 always load P1 and pass the level
        // through `LevelCurrent`, so type 2 with i = 4 loads "E2P1" with `LevelCurrent` 5.
        string nameScene = string.Format("E{0}P{1}", Scene, (i+1));
        if (Scene == 3 || Scene == 2)
        {
            LevelCurrent = i + 1;
            nameScene = string.Format("E{0}P{1}", Scene, 1);
            
        }
        isLoading = true;
        // Clears the indicator images so they disappear while the load runs.
        foreach (GUITexture txtureRate in textureRate)
        {
            txtureRate.texture = null;
        }
        new Operations().Navegate(ref oper, ref Loading, imgLoading, nameScene);
    }

    void PutButtons(ref bool[] buttons, bool[] pressedE)
    {
        // Rebuilds the rects on each call from the values the latest `Update` left.
        Initialize();
        GUI.enabled = true;
            
        buttons[0] = GUI.Button(rects[0], string.Empty, StyleEnabled[0]);
        for (int i = 0; i < 5; i++)
        {
            // With `GUI.enabled` false the button is drawn greyed out and returns false, so a
            // locked level cannot be clicked.
            GUI.enabled = pressedE[i];
            buttons[i + 1] = GUI.Button(rects[i + 1], string.Empty, StyleEnabled[i + 1]);
        }
    }

    private void Salir()
    {
        if (!isLoading)
        {
            // Back button: clears the indicators, plays the sound and loads "Menu", passing
            // `fondo` rather than the `Loading` texture.
            if (GUI.Button(OperationsScene.GetRectBack(Screen.height), string.Empty, styleBack))
            {
                foreach (GUITexture txtureRate in textureRate)
                {
                    txtureRate.texture = null;
                }
                GetComponent<AudioSource>().PlayOneShot(audiobutton);
                
                isLoading = true;
                OperationsScene.Navegate(ref oper, ref fondo, imgLoading, "Menu");

            }
        }
    }

    private void Initialize()
    {
        rects[0] = new Rect(left1, top, widthButton, heightButton);
        rects[1] = new Rect(left2, top, widthButton, heightButton);
        rects[2] = new Rect(left3, top, widthButton, heightButton);

        // The second row starts one button height plus the `difAlto` gap below the first.
        rects[3] = new Rect(left1, top + heightButton + difAlto, widthButton, heightButton);
        rects[4] = new Rect(left2, top + heightButton + difAlto, widthButton, heightButton);
        rects[5] = new Rect(left3, top + heightButton + difAlto, widthButton, heightButton);
    }

}
