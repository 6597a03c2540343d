/*
 * Shows a screen that asks for a session code, posts it with the logged-in user's nick to a web
 * page, and loads the "Menu" scene when the page answers "1". Update fits the background and
 * message dialog to the current screen each frame and stores the layout values that OnGUI then
 * uses to place the label, text field and buttons. Pressing confirm starts a coroutine that waits
 * for the reply, while the back button clears the code and returns to "Login". Once isLoading is
 * set, neither the form nor the back button is drawn again.
 */
using UnityEngine;
using System.Collections;
using System.Linq;

public class ValidacionSesion : MonoBehaviour 
{
	public GUIStyle StyleConfirmar;
	public GUIStyle styleFields;
	public GUIStyle styleLabels;
	public GUIStyle StyleBack;
	public Texture DigiteCodigo,CodigoInvalido;	
	public Texture LoadingTexture;

	public AudioClip soundButton;
	
	private GUITexture  DialogCodigo;
	private GUITexture  Fondo;
	
	private GUITexture  TextIniciarSesion;
	private GUITexture  TextUser;
	
	private float topTextContraseña;
	private float topTextFieldPass;
	private float widthButtonEntrar ;
	private float heightButtonEntrar ;	
	
	private float widthDialogLogin;
	private float heightDialogLogin;
	private float topTextDigiteCodigo;
	private float widthTextCodigo;
	
	private float topTextFieldUser;
	private float widthFieldTextLogin;
	private float heightFieldTextLogin;
	private float heightTextUser;
	private float topTextUser;	
	
	
	
	private Operations OperationsScene;
	
	private bool isLoading;
	private AsyncOperation asyncoper;
	
	private Rect RectDialogCodigo;
	
	private bool isValidandoCodigoSesion;
	
	/// <summary>
	/// Static, so a typed code outlives this component and stays readable through Codigosesion
	/// until Salir clears it.
	/// </summary>
	private static string codigosesion = string.Empty;

	public static string Codigosesion
	{
		get { return codigosesion; }
		private set { codigosesion = value; }
	}

	void Start () {
		
		OperationsScene = new Operations ();
		
		// First throws if no GUITexture with this name exists in the scene.
		DialogCodigo = FindObjectsOfType (typeof(GUITexture)).Cast<GUITexture>().First(x => x.name=="DialogCodigo");
		Fondo = FindObjectsOfType (typeof(GUITexture)).Cast<GUITexture>().First(x => x.name=="Fondo");
		
	}
	
	void Update () {
		
		Fondo.pixelInset  = new Rect(0,0,Screen.width, Screen.height);
		
		// Integer divisions truncate here: on a 1280x720 screen heightTextUser is 48,
		// widthFieldTextLogin 426, topTextUser about 194.6, topTextFieldUser about 242.6 and
		// topTextFieldPass about 382.6.
		heightTextUser = Screen.height/15;
		topTextUser = Screen.height / 3.7f;
		
		widthFieldTextLogin = Screen.width / 3 ;
		heightFieldTextLogin = Screen.height / 10 ;
		
		topTextFieldUser = topTextUser+heightTextUser;
		
		topTextContraseña = topTextFieldUser + heightFieldTextLogin + 20;
		topTextFieldPass = topTextContraseña+heightTextUser;
		
		
		widthTextCodigo = Screen.width / 1.5f;
		topTextDigiteCodigo = Screen.height/3;
		
		widthButtonEntrar = Screen.width / 5.5f;
		heightButtonEntrar = Screen.height / 8.5f;
		
		widthDialogLogin = Screen.width/4;
		heightDialogLogin = Screen.height/3.5f;
		RectDialogCodigo = new Rect(Screen.width/2 + widthButtonEntrar/2 + 7,Screen.height/5.7f,widthDialogLogin,heightDialogLogin);
		DialogCodigo.pixelInset = RectDialogCodigo;
	}

	void OnGUI () 
	{
		
		
		// Font size grows with the square root of the screen size: 1280x720 gives the square root
		// of 2000/1.7, about 34.3, truncated to 34.
		styleFields.fontSize = (int) Mathf.Sqrt((Screen.height + Screen.width)/1.7f);
		styleLabels.fontSize = Screen.height/14;
		
		if(!isLoading)
		{
			
			GUI.Label(new Rect(Screen.width/2 - widthTextCodigo/2, topTextDigiteCodigo, 
				widthTextCodigo, heightTextUser),"Digite el codigo de inicio de sesion" ,styleLabels);
			
			// The field keeps at most 11 characters.
			Codigosesion = GUI.TextField (new Rect(Screen.width/2 -widthFieldTextLogin/2,
				topTextFieldUser+23, widthFieldTextLogin, heightFieldTextLogin),
			                                      Codigosesion,11,styleFields);
			
		    if(isValidandoCodigoSesion){
				
				GUI.Label(new Rect(Screen.width/2 - widthTextCodigo/2, Screen.height-heightTextUser ,widthTextCodigo, heightTextUser),"Validando codigo...",styleLabels);
			
			}
			
			if(GUI.Button(new Rect ( Screen.width/2 - widthButtonEntrar /2, topTextFieldPass,widthButtonEntrar, heightButtonEntrar),
				               string.Empty,StyleConfirmar))
			{				
				 
				audio.PlayOneShot(soundButton);
				
				// An empty code only shows the prompt texture; no request is sent.
				if(Codigosesion.Equals(string.Empty)){
					
					DialogCodigo.texture = this.DigiteCodigo;
									
				}else{
					
					isValidandoCodigoSesion = true;
					DialogCodigo.texture = null;
					
					string url = "http://webapp.example/ValidacionCodigoSesion.aspx";
					WWWForm form = new WWWForm();
                    form.AddField("codigosesion", Codigosesion);
					form.AddField("nickestudiante", LoginController.User);
					
					WWW wwwCodigo = new WWW(url,form);

					StartCoroutine(RequestValidacionSesion(wwwCodigo));
					
				}					
			}
			
			this.Salir();
		}
	}


	IEnumerator RequestValidacionSesion (WWW wwwCodigo)
	{		
		yield return wwwCodigo;		
	
		isValidandoCodigoSesion = false;
		// Only a successful reply of "1" or "I" changes the screen; any other text or a request
		// error just hides the validating message and leaves the form open.
		if(wwwCodigo.error == null)		
		{					
		    if(wwwCodigo.text.Equals("1"))
			{				
				Debug.Log("1");				
				isLoading = true;
			    OperationsScene.Navegate (ref asyncoper, ref Fondo, LoadingTexture, "Menu");
				
			}
		    else if(wwwCodigo.text.Equals("I")){
				
			   DialogCodigo.texture = this.CodigoInvalido;
			  
			}			
		}		
	}	
	
	
	void Salir ()
	{
		if (!isLoading && GUI.Button (OperationsScene.GetRectBack (Screen.height), string.Empty, StyleBack)) {
			
			ValidacionSesion.Codigosesion = string.Empty;
			DialogCodigo.texture = null;
			audio.PlayOneShot (soundButton);
			isLoading = true;
			OperationsScene.Navegate (ref asyncoper, ref Fondo, LoadingTexture, "Login");
		}
	}
}
