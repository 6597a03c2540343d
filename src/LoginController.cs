/*
 * Runs the login screen, which has two forms chosen by `isVisibleFormValidarCodigo`: user and
 * password login, or entry of a registration code. `Update` recomputes all sizes and positions
 * from the screen every frame, and `OnGUI` draws the active form with them. A submit posts the
 * input with `WWW`, and a coroutine reads the reply: exactly "1" loads the next scene through
 * `Operations`, and anything else shows an error image on a dialog `GUITexture`. The back button
 * clears the input and either returns from the code form to the login form or leaves for
 * "SelectMode".
 */
using System.Collections;
using System.Linq;
using UnityEngine;

public class LoginController : MonoBehaviour
{

    #region Publicas
    public GUIStyle StyleConfirmar;

    public GUIStyle styleTitle;

    public GUIStyle styleFields;

    public GUIStyle styleLabels;

    public GUIStyle styleButtonEntrar;

    public GUIStyle StyleSoyNuevo;

    public GUIStyle StyleBack;

    public GUIStyle StyleListo;

    public Texture DigiteCodigo;

    public Texture CodigoInvalido;

    public Texture LoadingTexture;

    public Texture DatosIncorrectos;

    public Texture FaltanDatos;

    public AudioClip soundButton;

    /// <summary>
    /// Dialog textures found by name in `Start`; messages are shown by swapping their texture and
    /// hidden by setting it to null.
    /// </summary>
    private GUITexture DialogCodigo;

    private GUITexture Fondo;
    #endregion

    #region Privadas
    private GUITexture TextIniciarSesion;

    private GUITexture TextUser;
    
    private GUITexture TextPassword;

    private GUITexture DialogLogin;

    private float widthDialogLogin;

    private float heightDialogLogin;

    private float topTextDigiteCodigo;

    private float widthTextCodigo;

    private float widthButtonSoyNuevo;

    private float heightButtonSoyNuevo;

    private float widthButtonEntrar;

    private float heightButtonEntrar;

    private float topTextContraseña;

    private float topTextFieldPass;

    private float topTextFieldUser;

    private float widthFieldTextLogin;

    private float heightFieldTextLogin;

    private float leftFieldTextLogin;

    private float widthTextUser;

    private float heightTextUser;

    private float widthTextIniciarSesion;

    private float heightTextIniciarSesion;

    private float topTextUser;
    private Operations OperationsScene;

    private AsyncOperation asyncoper;

    /// <summary>
    /// True shows the registration-code form, false shows the login form.
    /// </summary>
    private bool isVisibleFormValidarCodigo;

    private bool isLoading;

    private bool found;

    /// <summary>
    /// Set while a request is pending so a status label is drawn; cleared by the coroutine when the
    /// reply arrives.
    /// </summary>
    private bool isValidandoLogin;

    private bool ValidandoCodigoRegistro;

    private string password = string.Empty;

    private Rect RectDialogLogin;

    private Rect RectDialogCodigo;

    private Rect RectValidando;

    /// <summary>
    /// Base address; each request appends its page name.
    /// </summary>
    private string Server = "https://game-server.example/";
    #endregion

    /// <summary>
    /// Static so other scenes can read the entered user and code through `User` and `Codigo`; the
    /// private setters keep writes inside this class.
    /// </summary>
    private static string user = string.Empty;
    private static string codigo = string.Empty;

    public static string User {
        get { return user; }
        private set { user = value; }
    }
    public static string Codigo {
        get { return codigo; }
        private set { codigo = value; }
    }

    // Use this for initialization
    void Start()
    {
        OperationsScene = new Operations();
        // LINQ `First` throws if the scene has no GUITexture with the given name.
        DialogLogin = FindObjectsOfType<GUITexture>().
                                  First(x => x.name == "DialogLogin");
        DialogCodigo = FindObjectsOfType<GUITexture>().
                                  First(x => x.name == "DialogCodigo");
        Fondo = FindObjectsOfType<GUITexture>().
                                  First(x => x.name == "Fondo");
    }

    // Update is called once per frame
    void Update()
    {

        Fondo.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
        // For a 1600x900 screen: `widthTextIniciarSesion` = 800, `heightTextUser` = 60 (integer
        // division), `topTextUser` ≈ 243.2, `widthFieldTextLogin` ≈ 533.3, `heightFieldTextLogin`
        // = 90.
        widthTextIniciarSesion = Screen.width / 2;
        heightTextIniciarSesion = Screen.height / 11;

        widthTextUser = Screen.width / 4.5f;
        heightTextUser = Screen.height / 15;

        topTextUser = Screen.height / 3.7f;

        widthFieldTextLogin = Screen.width / 3;
        heightFieldTextLogin = Screen.height / 10;

        // `widthTextIniciarSesion` is half the screen width, so this centres the fields; at 1600
        // wide, left ≈ 533.3.
        leftFieldTextLogin = widthTextIniciarSesion - widthFieldTextLogin / 2;
        topTextFieldUser = topTextUser + heightTextUser;
        // Each block is stacked below the previous one; at 900 high, the field tops are ≈ 303.2
        // for the user field and ≈ 473.2 for the password field, with a 20 px gap before the
        // password label.
        topTextContraseña = topTextFieldUser + heightFieldTextLogin + 20;
        topTextFieldPass = topTextContraseña + heightTextUser;

        widthTextCodigo = Screen.width / 1.5f;
        topTextDigiteCodigo = Screen.height / 3;

        widthButtonEntrar = Screen.width / 5.5f;
        heightButtonEntrar = Screen.height / 8.5f;

        widthButtonSoyNuevo = Screen.width / 5;

        widthDialogLogin = Screen.width / 4;
        heightDialogLogin = Screen.height / 3.5f;

        // The login dialog sits left of the fields, overlapping them by 13 px; the code dialog
        // sits right of centre, 7 px past the half-width of the confirm button.
        RectDialogLogin = new Rect(leftFieldTextLogin - widthDialogLogin + 13, Screen.height / 5,
                                   widthDialogLogin, heightDialogLogin);
        RectDialogCodigo = new Rect(Screen.width / 2 + widthButtonEntrar / 2 + 7, Screen.height / 5.7f,
                                   widthDialogLogin, heightDialogLogin);
        DialogLogin.pixelInset = RectDialogLogin;
        DialogCodigo.pixelInset = RectDialogCodigo;

        heightButtonSoyNuevo = Screen.height / 9;

        // Status label centred horizontally, 10 px above the bottom edge.
        RectValidando = new Rect(Screen.width / 2 - widthTextUser / 2,
                                 Screen.height - heightTextUser - 10, widthTextUser, heightTextUser);
    }

    void OnGUI()
    {
        // Font sizes scale with the screen; at 1600x900, fields get sqrt(2500 / 1.7) ≈ 38, labels
        // 64 and the title sqrt(3250) ≈ 57.
        styleFields.fontSize = (int)Mathf.Sqrt((Screen.height + Screen.width) / 1.7f);
        styleLabels.fontSize = Screen.height / 14;
        styleTitle.fontSize = (int)Mathf.Sqrt(1.3f * (Screen.height + Screen.width));
        // Once `Salir` starts a load, no form is drawn.
        if (!isLoading)
        {
            if (ValidandoCodigoRegistro)
            {
                GUI.Label(RectValidando, "Validando codigo...", styleLabels);
            }
            if (isVisibleFormValidarCodigo)
            {
                // The code field takes at most 11 characters, and the confirm button sits where
                // the password field would be.
                GUI.Label(new Rect(Screen.width / 2 - widthTextCodigo / 2, topTextDigiteCodigo,
                           widthTextCodigo, heightTextUser), "Digite el codigo de registro", styleLabels);
                //Campo de texto para digitar el código
                Codigo = GUI.TextField(new Rect(Screen.width / 2 - widthFieldTextLogin / 2, topTextFieldUser +
                                23, widthFieldTextLogin, heightFieldTextLogin), Codigo, 11, styleFields);
                //Boton listo
                if (GUI.Button(new Rect(Screen.width / 2 - widthButtonEntrar / 2, topTextFieldPass, widthButtonEntrar,
                                        heightButtonEntrar), string.Empty, StyleConfirmar))
                {
                    GetComponent<AudioSource>().PlayOneShot(soundButton);
                    // An empty code shows the prompt image instead of sending a request.
                    if (Codigo.Equals(string.Empty))
                    {
                        DialogCodigo.texture = DigiteCodigo;
                    }
                    else
                    {
                        ValidandoCodigoRegistro = true;
                        DialogCodigo.texture = null;
                        // Posts the code as the "codigo" field; `RequestValidacion` handles the
                        // reply.
                        string Address = Server + "PreValidacionRegistro.aspx";
                        WWWForm Form = new WWWForm();
                        Form.AddField("codigo", Codigo);
                        WWW www = new WWW(Address, Form);
                        StartCoroutine(RequestValidacion(www));
                    }
                }
                isVisibleFormValidarCodigo = true;
            }

            else
            {
                //Label título
                GUI.Label(new Rect(Screen.width / 2 - widthTextIniciarSesion / 2, 10, widthTextIniciarSesion,
                                   heightTextIniciarSesion), "Iniciar sesion", styleTitle);
                //User
                GUI.Label(new Rect(Screen.width / 2 - widthTextUser / 2, topTextUser, widthTextUser,
                                   heightTextUser), "Usuario", styleLabels);

                //Campo de texto usuario
                User = GUI.TextField(new Rect(leftFieldTextLogin, topTextFieldUser, widthFieldTextLogin, heightFieldTextLogin),
                                       User, 11, styleFields);
                //Password 
                GUI.Label(new Rect(Screen.width / 2 - widthTextUser / 2, topTextContraseña,
                           widthTextUser, heightTextUser), "Contraseña", styleLabels);

                //Campo de texto contraseña
                password = GUI.PasswordField(new Rect(leftFieldTextLogin, topTextFieldPass,
                    widthFieldTextLogin, heightFieldTextLogin), password, '*', 15, styleFields);
                //Validando Login
                if (isValidandoLogin)
                {
                    // User and password fields take at most 11 and 15 characters, and the password
                    // is masked with '*'.
                    GUI.Label(RectValidando, "Validando datos...", styleLabels);
                }
                //Botón entrar
                if (GUI.Button(new Rect(Screen.width / 2 - widthButtonEntrar / 2, topTextFieldPass +
                    heightFieldTextLogin + 10, widthButtonEntrar, heightButtonEntrar), "", styleButtonEntrar))
                {
                    GetComponent<AudioSource>().PlayOneShot(soundButton);
                    // Both fields are required before anything is sent.
                    if (user.Equals(string.Empty) || password.Equals(string.Empty))
                    {
                        DialogLogin.texture = FaltanDatos;
                    }
                    else
                    {
                        isValidandoLogin = true;
                        DialogLogin.texture = null;
                        // Posts "User" and "Contrasena"; `WaitForRequest` handles the reply.
                        string Address = Server + "Logueo.aspx";
                        WWWForm Form = new WWWForm();
                        Form.AddField("User", User);
                        Form.AddField("Contrasena", password);
                        WWW www = new WWW(Address, Form);
                        StartCoroutine(WaitForRequest(www));
                    }
                }
                //Botón soy nuevo
                if (GUI.Button(new Rect(Screen.width - widthButtonSoyNuevo - 5,
                                        Screen.height - heightButtonSoyNuevo - 5,
                                        widthButtonSoyNuevo, heightButtonSoyNuevo), "", StyleSoyNuevo))
                {
                    GetComponent<AudioSource>().PlayOneShot(soundButton);
                    // Switches to the code form with an empty user and no login message.
                    User = string.Empty;
                    DialogLogin.texture = null;
                    isVisibleFormValidarCodigo = true;
                }
            }
            Salir();
        }
    }

    IEnumerator RequestValidacion(WWW www)
    {
        // Waits until the request finishes before the flag is cleared and the reply is read.
        yield return www;
        ValidandoCodigoRegistro = false;
        // On a network error only the status label goes away; the form stays as it was.
        if (www.error == null)
        {
            if (www.text.Equals("1"))
            {
                // A reply of exactly "1" accepts the code and loads "CompleteForm".
                OperationsScene.Navegate(ref asyncoper, ref Fondo, LoadingTexture, "CompleteForm");
            }
            else
            {
                DialogCodigo.texture = CodigoInvalido;
            }
        }
    }

    IEnumerator WaitForRequest(WWW www)
    {
        yield return www;
        isValidandoLogin = false;
        if (www.error == null)
        {
            if (www.text.Equals("1"))
            {
                // A reply of exactly "1" accepts the login and loads "ValidacionSesion".
                OperationsScene.Navegate(ref asyncoper, ref Fondo, LoadingTexture, "ValidacionSesion");
            }
            else
            {
                DialogLogin.texture = DatosIncorrectos;
            }
        }
    }

    private void Salir()
    {
        if (!isLoading)
        {
            // Drawn last in `OnGUI`, so it sits above both forms.
            if (GUI.Button(OperationsScene.GetRectBack(Screen.height), "", StyleBack))
            {
                // Chained assignment clears user, code and password together.
                User = Codigo = password = string.Empty;
                DialogCodigo.texture = null;
                GetComponent<AudioSource>().PlayOneShot(soundButton);

                // From the code form, back only returns to the login form; a second press from the
                // login form leaves the scene.
                if (isVisibleFormValidarCodigo)
                {
                    isVisibleFormValidarCodigo = false;
                }
                else
                {
                    isLoading = true;
                    OperationsScene.Navegate(ref asyncoper, ref Fondo, LoadingTexture, "SelectMode");
                }
            }
        }
    }
}
