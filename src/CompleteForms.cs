/*
 * Builds a scrollable registration form with Unity's immediate-mode GUI and posts it to a web
 * page. Start finds the named background and dialog textures. Update recomputes font sizes and a
 * top-to-bottom layout from the screen size every frame. OnGUI draws the fields from that layout
 * and checks input when the button is pressed. The RequestRegistro coroutine reads the server
 * reply and sets the flags OnGUI uses to show dialogs, switch to the success view or return to
 * Login.
 */
using UnityEngine;
using System.Collections;
using System.Linq;

public class CompleteForms : MonoBehaviour
{
	public GUIStyle StyleOkNaranja;
	public GUIStyle styleTitle;
	public GUIStyle styleLabels;
	public GUIStyle styleFields;

	/// <summary>
	/// The three styles are passed to the combo box, and styleSexo1 and styleSexo take the field
	/// font size each frame.
	/// </summary>
	public GUIStyle styleSexo1, styleSexo2, styleSexo;
	/// <summary>
	/// Value returned by ComboBoxSexo.List; 0 means nothing chosen, and 1 and 2 map to "M" and "F"
	/// through Lsexo.
	/// </summary>
	int sexo = 0;
	float topTextFieldConfirmar, topTextConfirmar, topTextEdad, topTextFieldEdad, topTextSexo, topTextUsuario, topTextFieldUsuario, topTextContraseña, topTextFieldContraseña, topTextFieldSexo, widthButtonEntrar, heightButtonEntrar, topTextApellido, topTextFieldApellido, topTextFieldUser, 
	widthFieldTextLogin, heightFieldTextLogin, leftFieldTextLogin, widthTextUser, heightTextUser, widthTextIniciarSesion, heightTextIniciarSesion, topTextUser;
	public GUIStyle StyleListo,Back;
	public AudioClip soundButton;
	string nombre = string.Empty, apellido = string.Empty, edad = string.Empty, user = string.Empty, password = string.Empty;
	Operations OperationsScene;
	AsyncOperation asyncoper;
	Touch touch;
	GUIContent[] ContentSexo = new GUIContent[3];
	string password2 = string.Empty;
	string[] Lsexo = new string[2] {"M","F"};
	ComboBox ComboBoxSexo;
	public Texture TextureRegistroExitoso, UsuarioExiste, LoadingTexture , FaltanDatos, ContraseñasInvalidad ,EdadValida;

	Vector2 scrollPosition;
	GUITexture Fondo;
	GUITexture DialogRegistro;
	GUITexture RegistroExitoso;
	int widthDialogRegistro = 0;
	float heightDialogRegistro = 0;
	Rect RectDialogRegistro;
	/// <summary>
	/// isLoading hides the whole GUI once navigation starts. RegistroCompleto swaps the form for
	/// the OK button. Each ShowDialog flag draws one error image.
	/// </summary>
	bool isLoading = false, ShowDialogFaltaDatos = false, ShowDialogContraseñas = false, ShowDialogUsuarioExiste = false, RegistroCompleto = false, isValidandoDatos = false ,ShowDialogEdadValida =false;

	void Start()
	{
		ComboBoxSexo = new ComboBox();
		OperationsScene = new Operations();
		ContentSexo[0] = new GUIContent ("Seleccione");
		ContentSexo[1] = new GUIContent ("Masculino");
		ContentSexo[2] = new GUIContent ("Femenino");
		// First throws if no GUITexture in the scene has this name, so these three objects must
		// exist before the scene starts.
		Fondo = FindObjectsOfType<GUITexture>().First(x => x.name == "Fondo");
		DialogRegistro = FindObjectsOfType<GUITexture>().First(x => x.name == "DialogRegistro");
		RegistroExitoso = FindObjectsOfType<GUITexture>().First(x => x.name == "RegistroExitoso");
	}

	void Update()
	{
		// Sizes depend only on the screen, so rotation or resizing is picked up on the next frame.
		RegistroExitoso.pixelInset = OperationsScene.GetRectResultado(Screen.width, Screen.height);

		// At 1920x1080 the field font is sqrt(3000/1.7) ≈ 42, the label font 1080/14 = 77 (integer
		// division) and the title font sqrt(3900) ≈ 62.
		styleFields.fontSize = (int)Mathf.Sqrt((Screen.height + Screen.width) / 1.7f);
		styleLabels.fontSize = Screen.height / 14;
		styleTitle.fontSize = (int)Mathf.Sqrt((1.3f) * (Screen.height + Screen.width));
		Fondo.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		widthTextIniciarSesion = Screen.width / 2;
		heightTextIniciarSesion = Screen.height / 11;
		
		widthTextUser = Screen.width / 4.5f;
		heightTextUser = Screen.height / 15;
		// Rows are stacked from here. Each label is followed by its field, and each field is
		// followed by a 20 px gap. At 1080 high that is 72 + 108 + 20 = 200 px per row, starting
		// near 292.
		topTextUser = Screen.height / 3.7f;
		widthFieldTextLogin = Screen.width / 3;
		heightFieldTextLogin = (Screen.height / 10);
		// Centres the fields. At 1920 wide they are 640 px wide, starting at x = 640.
		leftFieldTextLogin = (Screen.width / 2) - (widthFieldTextLogin / 2f);
		topTextFieldUser =  topTextUser + heightTextUser;

		topTextApellido = topTextFieldUser + heightFieldTextLogin + 20;
		topTextFieldApellido = topTextApellido + heightTextUser;

		topTextEdad = topTextFieldApellido + heightFieldTextLogin + 20;
		topTextFieldEdad = topTextEdad + heightTextUser;

		topTextSexo = topTextFieldEdad + heightFieldTextLogin + 20;
		topTextFieldSexo = topTextSexo + heightTextUser;

		topTextUsuario = topTextFieldSexo + heightFieldTextLogin + 20f;
		// While the sex list is open, every row below it moves down one more row so the open list
		// does not cover the Usuario label and field.
		if(ComboBox.IsClickedComboButton)
		{
			topTextUsuario += heightFieldTextLogin + 20f;
		}
		topTextFieldUsuario = topTextUsuario + heightTextUser;

		topTextContraseña = topTextFieldUsuario + heightFieldTextLogin + 20;
		topTextFieldContraseña = topTextContraseña + heightTextUser;

		topTextConfirmar = topTextFieldContraseña + heightFieldTextLogin + 20;
		topTextFieldConfirmar = topTextConfirmar + heightTextUser;
		
		widthButtonEntrar = Screen.width / 5.5f;
		heightButtonEntrar = Screen.height / 8.5f;

		widthDialogRegistro = Screen.width/4;
		heightDialogRegistro = Screen.height/3.5f;
		RectDialogRegistro = new Rect (leftFieldTextLogin + widthButtonEntrar, 20, (float)widthDialogRegistro, heightDialogRegistro);
		DialogRegistro.pixelInset = RectDialogRegistro;
		// Scrolling by touch: a moving first finger adds its vertical delta to the scroll offset
		// that BeginScrollView uses.
		if (Input.touchCount > 0) 
		{
			touch = Input.touches[0];
			if (touch.phase == TouchPhase.Moved)
			{
				scrollPosition.y += touch.deltaPosition.y;
			} 
		}
	}
	void OnGUI()
	{
		if (!isLoading) 
		{
			if(!RegistroCompleto)
			{
				// The content area is twice the screen height, so the lower rows and the button
				// can be scrolled into view.
				scrollPosition = GUI.BeginScrollView(new Rect(0, 0,Screen.width,Screen.height), scrollPosition
				                                     , new Rect(0, 0, (float)Screen.width, (float)((10 * Screen.height) / 5)),false,false);
				GUI.Label(new Rect((Screen.width / 2) - (widthTextIniciarSesion / 2f), 10, widthTextIniciarSesion, heightTextIniciarSesion)
				          , "Completa los datos", styleTitle);

				GUI.Label(new Rect((Screen.width / 2) - (widthTextUser / 2f), topTextUser, widthTextUser, heightTextUser), "Nombre", styleLabels);
				nombre = GUI.TextField(new Rect(leftFieldTextLogin, topTextFieldUser, widthFieldTextLogin,
				                                heightFieldTextLogin), nombre, 11, styleFields);

				GUI.Label(new Rect((Screen.width / 2) - (widthTextUser / 2f), topTextApellido, widthTextUser, heightTextUser), "Apellido", styleLabels);
				apellido = GUI.TextField(new Rect(leftFieldTextLogin, topTextFieldApellido, widthFieldTextLogin,
				                                heightFieldTextLogin), apellido, 11, styleFields);
				
				GUI.Label(new Rect((Screen.width / 2) - (widthTextUser / 2f), topTextEdad, widthTextUser, heightTextUser), "Edad", styleLabels);
				// A limit of 2 characters allows ages up to 99, but letters can still be typed, so
				// the number is checked with TryParse on submit.
				edad = GUI.TextField(new Rect(leftFieldTextLogin, topTextFieldEdad, widthFieldTextLogin,
				                                heightFieldTextLogin), edad, 2, styleFields);
				
				
				GUI.Label(new Rect((Screen.width / 2) - (widthTextUser / 2f), topTextSexo, widthTextUser, heightTextUser), "Sexo", styleLabels);
				styleSexo1.fontSize = styleSexo.fontSize = styleFields.fontSize;
				sexo = ComboBoxSexo.List(new Rect(leftFieldTextLogin, topTextFieldSexo, widthFieldTextLogin, heightFieldTextLogin), ContentSexo[0]
				                         , ContentSexo, styleSexo1, styleSexo2,styleSexo);

				
				GUI.Label(new Rect((Screen.width / 2) - (widthTextUser / 2f), topTextUsuario, widthTextUser, heightTextUser),"Usuario", styleLabels);
				user = GUI.TextField(new Rect(leftFieldTextLogin, topTextFieldUsuario , widthFieldTextLogin,
				                             heightFieldTextLogin), user, 11, styleFields);
				
				GUI.Label(new Rect((Screen.width / 2) - (widthTextUser / 2f), topTextContraseña, widthTextUser, heightTextUser), "Contraseña", styleLabels);
				password = GUI.PasswordField(new Rect(leftFieldTextLogin, topTextFieldContraseña, widthFieldTextLogin, 
				                                      heightFieldTextLogin), password, '*', 15, styleFields);

				GUI.Label(new Rect((Screen.width / 2) - (widthTextUser / 2f), topTextConfirmar, widthTextUser, heightTextUser), "Confirmar contraseña", styleLabels);
				password2 = GUI.PasswordField(new Rect(leftFieldTextLogin, topTextFieldConfirmar, widthFieldTextLogin,
				                                       heightFieldTextLogin), password2, '*', 15, styleFields);
				if(ShowDialogUsuarioExiste)
				{
					// All four error images share one rectangle beside the confirm field, so when
					// several flags are set they are drawn over each other.
					GUI.DrawTexture(new Rect(leftFieldTextLogin + widthFieldTextLogin - 20, topTextFieldConfirmar,
					                         widthDialogRegistro, heightDialogRegistro), UsuarioExiste);
				}
				if(ShowDialogFaltaDatos)
				{
					GUI.DrawTexture(new Rect(leftFieldTextLogin + widthFieldTextLogin - 20, topTextFieldConfirmar,
					                         widthDialogRegistro, heightDialogRegistro), FaltanDatos);
				}
				if(ShowDialogContraseñas)
				{
					GUI.DrawTexture(new Rect(leftFieldTextLogin + widthFieldTextLogin - 20, topTextFieldConfirmar,
					                         widthDialogRegistro, heightDialogRegistro), ContraseñasInvalidad);
				}
				if(ShowDialogEdadValida)
				{
					GUI.DrawTexture(new Rect(leftFieldTextLogin + widthFieldTextLogin - 20, topTextFieldConfirmar,
					                         widthDialogRegistro, heightDialogRegistro), EdadValida);
				}
				if(isValidandoDatos)
				{
					// The label sits at the bottom of the 2x-height content, 2H minus one label
					// height.
					GUI.Label(new Rect((Screen.width/2) - (widthTextUser/2f), 10*Screen.height/5 - heightTextUser
					                   , widthTextUser, heightTextUser), "Validando datos...", styleLabels);
				}
				
				if(GUI.Button(new Rect((Screen.width/2) - (widthButtonEntrar/2f), topTextFieldConfirmar + heightFieldTextLogin + 20
				                       , widthButtonEntrar, heightButtonEntrar), string.Empty, StyleListo))
				{
					audio.PlayOneShot(soundButton);
					// Checks run in order: empty fields, then whether age is a number, then
					// whether the passwords match. A request is sent only when all three pass.
					// Each check that passes clears its own dialog flag.
					if (nombre.Equals(string.Empty) || apellido.Equals(string.Empty) || sexo == 0 || edad.Equals(string.Empty) 
					    || user.Equals(string.Empty) || password.Equals(string.Empty) || password2.Equals(string.Empty))
					{
						ShowDialogFaltaDatos = true;
					}
					else
					{
						ShowDialogFaltaDatos = false;

						// "a1" fails TryParse and shows the age dialog; "25" continues to the
						// password check.
						int res = 0;
						if(int.TryParse(edad,out res))
						{
							ShowDialogEdadValida = false;
							if (password.Equals(password2)) 
							{
								isValidandoDatos = true;
								ShowDialogContraseñas = false;
								ShowDialogUsuarioExiste = false;
								
								string url = "https://registro.example/Registro.aspx";
								WWWForm form = new WWWForm();
								form.AddField("nombre", nombre);
								form.AddField("apellido", apellido);
								// sexo is non-zero at this point, so sexo - 1 is a valid index for
								// the two-entry Lsexo array.
								form.AddField("sexo", Lsexo[sexo - 1]);
								form.AddField("edad", edad);
								form.AddField("usuario", user);
								form.AddField("contrasena", password);
								// Sends the static LoginController.Codigo as the "curso" field
								// along with the form data.
								form.AddField("curso", LoginController.Codigo);
								WWW www = new WWW(url, form);
								// The request runs in a coroutine so OnGUI keeps drawing and
								// showing "Validando datos..." while it waits.
								StartCoroutine(RequestRegistro(www));
							} 
							else 
							{
								ShowDialogContraseñas = true;
							}
						}
						else
						{
							ShowDialogEdadValida = true;
						}
					}
				}
				GUI.EndScrollView();
				// Called after EndScrollView, so the back button stays fixed on screen and does
				// not scroll with the form.
				Salir();
			}
			else
			{
				if(GUI.Button(OperationsScene.GetRectVer3D(Screen.width, Screen.height), string.Empty, StyleOkNaranja))
				{
					OperationsScene.Navegate(ref asyncoper,ref Fondo,LoadingTexture,"Login");
				}
			}
		}
	}

	IEnumerator RequestRegistro(WWW www)
	{
		// Resumes after the WWW request completes.
		yield return www;
		
		// The reply is examined only when there is no error. "E" shows the user-exists image, and
		// "1" switches OnGUI to the success view with the success texture. Any other text only
		// clears the validating label.
		if(www.error == null)
		{
			isValidandoDatos = false;
			if(www.text.Equals("E"))
			{
				ShowDialogUsuarioExiste = true;
			}
			else if(www.text.Equals("1"))
			{
				RegistroCompleto = true;
				RegistroExitoso.texture = TextureRegistroExitoso;
			}
		}
	}
	void Salir()
	{
		// Setting isLoading after Navegate stops OnGUI from drawing the form, and this button, on
		// later frames.
		if(GUI.Button(OperationsScene.GetRectBack(Screen.height), string.Empty, Back))
		{
			audio.PlayOneShot(soundButton);
			OperationsScene.Navegate(ref asyncoper,ref Fondo,LoadingTexture,"Login");
			isLoading = true;
		}
	}
}
