/*
 * Places one of three side-by-side screen buttons, picked by tipoGuiTexture and sized from the
 * screen through factora and factorb, and loads "MenuE1" when it is pressed and released over
 * itself. A press enlarges it and swaps its texture, and Update leaves that size alone until
 * release or until the pointer leaves, which cancels the click. The chosen slot is kept in the
 * static TypeScene.
 */
using UnityEngine;
using System.Linq;

public class ajustar1 : MonoBehaviour {
	public float factora = 5;
	public float factorb = 2;
	public float factora2 = 10;
	public float factorb2 = 10;
	public Texture imgLoading;
	public Texture texturanueva;
	public static int TypeScene;
	private Texture texturaoriginal;
	public int tipoGuiTexture;
	
	public AudioClip audiobutton;

	private float anchoFa;
	private float altoFb;
	private float mitadAlto;
	private float mitadAncho;

	private AsyncOperation oper;
	private GUITexture Loading;

	public static bool isLoading;
	
	private bool punteronosalio;
	private bool punterofuera;
	private bool texturaprecionada;

	// Use this for initialization
	void Start () {
		isLoading = false;
		Loading = FindObjectsOfType (typeof(GUITexture)).Cast<GUITexture>().First(x=>x.name=="Loading");
		texturaoriginal = this.guiTexture.texture;
		
		// With zero scale and position, pixelInset acts as plain screen pixels from the
		// bottom-left, the same space as Input.mousePosition in the hit test.
		transform.localScale = Vector3.zero;
		transform.localPosition = Vector3.zero;
	
	}
	
	// Update is called once per frame
	void Update () 
	{

		ubicacionpuntero();
		Loading.pixelInset = new Rect (0, 0, Screen.width, Screen.height);

		// For 1280x720 with default factors: anchoFa 256, altoFb 360, so slot 2 spans x 512 to
		// 768, slot 1 starts at 128 and slot 3 at 896, leaving 128-pixel gaps, all at y 180.
		anchoFa = Screen.width / factora;
		altoFb = Screen.height / factorb;
		mitadAlto = Screen.height / 2;
		mitadAncho = Screen.width / 2;
		if(!texturaprecionada && !ControlSceneMenu.SalirPressed)
			if(tipoGuiTexture==1)
				this.guiTexture.pixelInset = new Rect (mitadAncho - anchoFa / 2 - (anchoFa) - (anchoFa / 2), mitadAlto - (altoFb) / 2, anchoFa, altoFb);
			else if(tipoGuiTexture==2)
				this.guiTexture.pixelInset = new Rect (mitadAncho - anchoFa / 2, mitadAlto - (altoFb) / 2, anchoFa, altoFb);
			else if(tipoGuiTexture==3)
				this.guiTexture.pixelInset = new Rect (mitadAncho - anchoFa / 2 + (anchoFa) + (anchoFa / 2), mitadAlto - (altoFb) / 2, anchoFa, altoFb);

		if(punterofuera)
		{
			texturaprecionada = false;
			guiTexture.texture = texturaoriginal;
			punteronosalio = false;
		}
		// A zero-size inset off screen hides the button while the menu's exit is pressed.
		if(ControlSceneMenu.SalirPressed)
		{
			this.guiTexture.pixelInset = new Rect (-100, 0, 0, 0);
		}
	}
	void ubicacionpuntero()
	{
		// Strict comparisons, so a pointer exactly on the edge counts as outside.
		if(Input.mousePosition.x > guiTexture.pixelInset.x && Input.mousePosition.x < guiTexture.pixelInset.x + guiTexture.pixelInset.width && Input.mousePosition.y > guiTexture.pixelInset.y && Input.mousePosition.y < guiTexture.pixelInset.y + guiTexture.pixelInset.height)
		{
			punterofuera = false;//el boton esta en el area seleccionada
		}
		else
		{
			punterofuera = true; //el mouse se salio del area seleccionada
		}
	}
	void OnMouseDown()
	{
		anchoFa = Screen.width / factora;
		altoFb = Screen.height / factorb;
		mitadAlto = Screen.height / 2;
		mitadAncho = Screen.width / 2;
		texturaprecionada = punteronosalio = true; 
		// The pressed size adds a 1/factora2 and 1/factorb2 share, recentred in the same slot:
		// slot 2 at 1280x720 becomes 281.6 by 396 at x 499.2.
		if(tipoGuiTexture==1)
			this.guiTexture.pixelInset = new Rect (mitadAncho - (anchoFa + (anchoFa / factora2)) / 2 - (anchoFa) - (anchoFa / 2), mitadAlto - (altoFb + (altoFb / factorb2)) / 2, anchoFa + (anchoFa / factora2), altoFb + (altoFb / factorb2));
		else if(tipoGuiTexture==2)
			this.guiTexture.pixelInset = new Rect (mitadAncho - (anchoFa + (anchoFa / factora2)) / 2, mitadAlto - (altoFb + (altoFb / factorb2)) / 2, anchoFa + (anchoFa / factora2), altoFb + (altoFb / factorb2));
		else if(tipoGuiTexture==3)
			this.guiTexture.pixelInset = new Rect (mitadAncho - (anchoFa + (anchoFa / factora2)) / 2 + (anchoFa) + (anchoFa / 2), mitadAlto - (altoFb + (altoFb / factorb2)) / 2, anchoFa + (anchoFa / factora2), altoFb + (altoFb / factorb2));
		guiTexture.texture = texturanueva;
	}
	void OnMouseUp()
	{
		guiTexture.texture = texturaoriginal;
		texturaprecionada = false;
		// punteronosalio is still true only if the pointer never left the button since the press.
		if(punteronosalio)
		{
			audio.PlayOneShot(audiobutton);
			isLoading = true;
			TypeScene = tipoGuiTexture;
			new Operations().Navegate(ref oper,ref Loading,imgLoading,"MenuE1");

		}
	}
}
