/*
 * Runs the corn-order rounds. Each frame CtrlNiveles turns the current Nivel into a displayed
 * expression and its numeric answer, and corn units arrive through GestorDeEventosMaiz
 * notifications. Clicking this object releases the stops and, on the click that completes the
 * level's stop sequence, compares loaded against requested corn. Alganar or Alperder then
 * schedules Reiniciar and proximonivel, so a round is reset and the level advances whether it was
 * won or lost. ActivarNiveles, set from CtrlIniconiveles, lets the first level of each block run
 * its one-time setup and trigger a truck wave.
 */
using UnityEngine;

public class CtrlGeneralMaiz : MonoBehaviour {

	/// <summary>
	/// Start forces this to 1 whatever the inspector holds; proximonivel raises it by one after
	/// every evaluated round.
	/// </summary>
	public int Nivel = 1;
	/// <summary>
	/// CtrlIniconiveles.Continuar sets this. CtrlNiveles clears it on the same frame it acts, so a
	/// block's setup and truck wave happen once.
	/// </summary>
	public bool ActivarNiveles;
	public TextMesh MarcadorPedido;
	/// <summary>
	/// Running total of corn units received; compared for exact equality with Maizpedidonivel.
	/// </summary>
	int MaizCargado;
	int Maizpedidonivel;
	public GameObject Equis;
	public GameObject chuos;
	public GameObject Cilo2patas;
	public GameObject Cilo2;
	public GameObject Cilo3patas;
	public GameObject Cilo3;
	public GameObject stop1;
	public GameObject stop2;
	public GameObject stop3;
	public GameObject barrera;
	public GameObject Bt1cilo;
	public GameObject Bt2cilo;
	public GameObject Bt3cilo;
	/// <summary>
	/// Counts confirming clicks in a round. Levels 4-9 evaluate on the second click, levels above 9
	/// on the third, and Reiniciar sets it back to 0.
	/// </summary>
	int ContClicks;
	int Puntaje;
	string Textopedido;
	public TextMesh Tuspuntos1;
	public TextMesh Tuspuntos2;
	public GameObject GeneradorCamiones;
	public GameObject AnimNiveles;
	private GeneradorCamiones GedrCamionScript;

	// Use this for initialization
	void Start () 
	{
		// Cached so CtrlNiveles can set varbool, which makes the generator spawn a wave of trucks.
		GedrCamionScript = GeneradorCamiones.GetComponent<GeneradorCamiones>();
		Nivel =  1 ;
		// Registers by method name, so notifications on this channel reach GestorDeEventosMaiz.
		NotificationCenter.DefaultCenter().AddObserver(this, "GestorDeEventosMaiz");
	}
	
	// Update is called once per frame
	void Update () {

		MarcadorPedido.text = Textopedido;
		// Runs every frame. Besides the one-time block setup, it rewrites the target, which also
		// restores Maizpedidonivel after Reiniciar has zeroed it.
		CtrlNiveles();
		ActualizarMarcadorPuntos();

	}

	void OnMouseDown()
	{

		// Turns off this object's own collider so further clicks are ignored until something turns
		// it back on.
		gameObject.collider2D.enabled = false;

		if(Nivel>0 && Nivel <= 3)
		{
			barrera.SetActive(false);
			Bt1cilo.collider2D.enabled = false;
			// The match must be exact. For example, at level 1 the target is 5, so loading 6
			// counts as a loss.
			if(MaizCargado == Maizpedidonivel){
				Alganar();
				
			}
			else{
				Alperder();
			}
		}

		if(Nivel>3 && Nivel <= 9)
		{
			Bt2cilo.collider2D.enabled = false;
			Bt1cilo.collider2D.enabled = false;
			stop2.collider2D.enabled = false;
			stop2.SetActive(false);
			ContClicks = ContClicks + 1;
			// The first click in this range only opens stop2. The second also opens stop1 and the
			// barrier, then compares the counts.
			if(ContClicks == 2) {
				Bt2cilo.collider2D.enabled = false;
				Bt1cilo.collider2D.enabled = false;
				barrera.SetActive(false);
				stop1.SetActive(false);
				stop2.collider2D.enabled = false;
				stop2.SetActive(true);

			if(MaizCargado == Maizpedidonivel){
				Alganar();

				}
				else{
					Alperder();
					}
			
			}

		}

		// The release has three stages: click 1 opens stop3, click 2 opens stop2, and click 3
		// opens stop1 and evaluates.
		if(Nivel > 9)
		{
			Bt1cilo.collider2D.enabled = false;
			Bt2cilo.collider2D.enabled = false;
			Bt3cilo.collider2D.enabled = false;
			stop3.SetActive(false);
			ContClicks = ContClicks + 1;
			if(ContClicks == 2) {
				Bt1cilo.collider2D.enabled = false;
				Bt2cilo.collider2D.enabled = false;
				Bt3cilo.collider2D.enabled = false;
				stop2.SetActive(false);
			}
			if(ContClicks == 3) {
				Bt1cilo.collider2D.enabled = false;
				Bt2cilo.collider2D.enabled = false;
				Bt3cilo.collider2D.enabled = false;
				stop1.SetActive(false);
				stop2.collider2D.enabled = false;
				stop2.SetActive(false);
				stop3.collider2D.enabled = false;
				stop3.SetActive(false);
				if(MaizCargado == Maizpedidonivel){
					Alganar();
				}
				else{
					Alperder();
				}
			}
		}
	}

	public void GestorDeEventosMaiz(Notification notification){
		// The payload is unboxed as int; any other boxed type throws InvalidCastException.
		int palabra = ((int)notification.data);
			MaizCargado = MaizCargado + palabra;
		
	
	
	}

	void CtrlNiveles(){

		// Each case pairs an expression with its answer, for example level 5 shows 20x2+5 and
		// expects 45. Cases 1, 4, 7 and so on up to 25 start a block and spawn trucks when
		// ActivarNiveles is set. No case matches above 27, so the last text and target stay.
		switch (Nivel) {

		case 1:
			if(ActivarNiveles){
					ActivarNiveles = false;
					GedrCamionScript.varbool = true;
				}

				Textopedido = "3+2";
				Maizpedidonivel = 5;

		break;

		case 2:
			Textopedido = "6+1";
			Maizpedidonivel = 7;
		break;

		case 3:
			Textopedido = "8+2";
			Maizpedidonivel = 10;
		break;

		case 4:
			// Block two adds a second silo and stop2, which is why levels 4-9 need two clicks.
			if(ActivarNiveles){
				ActivarNiveles = false;
				GedrCamionScript.varbool = true;
				barrera.SetActive(false);
				stop2.SetActive(true);
				Cilo2.SetActive(true);
				Cilo2patas.SetActive(true);
			}
			Textopedido = "20x1+1";
			Maizpedidonivel = 21;
		break;

		case 5:
			Textopedido = "20x2+5";
			Maizpedidonivel = 45;
		break;
		
		case 6:
			Textopedido = "30x2-1";
			Maizpedidonivel = 59;
		break;

		case 7:
			if(ActivarNiveles){
				ActivarNiveles = false;
				GedrCamionScript.varbool = true;
			}
			Textopedido = "40+25";
			Maizpedidonivel = 65;
		break;

		case 8:
			Textopedido = "35x2";
			Maizpedidonivel = 70;
		break;
		
		case 9:
			Textopedido = "30x3-5";
			Maizpedidonivel = 85;
		break;

		case 10:
			// Block four adds a third silo and stop3, matching the three-click sequence for levels
			// above 9.
			if(ActivarNiveles){
				ActivarNiveles = false;
				GedrCamionScript.varbool = true;
				barrera.SetActive(false);
				stop2.SetActive(true);
				stop3.SetActive(true);
				Cilo3.SetActive(true);
				Cilo3patas.SetActive(true);
			}
			Textopedido = "50x2+7";
			Maizpedidonivel = 107;
		break;

		case 11:
			Textopedido = "50x3-6";
			Maizpedidonivel = 144;
		break;
		
		case 12:
			Textopedido = "60x2+8";
			Maizpedidonivel = 128;
		break;

		case 13:
			if(ActivarNiveles){
				ActivarNiveles = false;
				GedrCamionScript.varbool = true;
			}
			Textopedido = "100+35";
			Maizpedidonivel = 135;
			break;

		case 14:
			Textopedido = "70x2+60";
			Maizpedidonivel = 200;
		break;

		case 15:
			Textopedido = "90+90";
			Maizpedidonivel = 180;
		break;

		case 16:
			if(ActivarNiveles){
				ActivarNiveles = false;
				GedrCamionScript.varbool = true;
			}
			Textopedido = "90x3-70";
			Maizpedidonivel = 200;
		break;

		case 17:
			Textopedido = "50x4+32";
			Maizpedidonivel = 232;
		break;

		case 18:
			Textopedido = "100x3-50";
			Maizpedidonivel = 250;
		break;
		
		case 19:
			if(ActivarNiveles){
				ActivarNiveles = false;
				GedrCamionScript.varbool = true;
			}
			Textopedido = "50x6-40";
			Maizpedidonivel = 260;
		break;

		case 20:
			Textopedido = "200+85";
			Maizpedidonivel = 285;
		break;

		case 21:
			Textopedido = "100x3-0";
			Maizpedidonivel = 300;
		break;
		
		case 22:
			if(ActivarNiveles){
				ActivarNiveles = false;
				GedrCamionScript.varbool = true;
			}
			Textopedido = "22+3+300";
			Maizpedidonivel = 325;
		break;

		case 23:
			Textopedido = "6x50+45";
			Maizpedidonivel = 345;
		break;

		case 24:
			Textopedido = "40x3+230";
			Maizpedidonivel = 350;
		break;
		
		case 25:
			if(ActivarNiveles){
				ActivarNiveles = false;
				GedrCamionScript.varbool = true;
			}
			Textopedido = "3x100+65";
			Maizpedidonivel = 365;
		break;

		case 26:
			Textopedido = "8x50-24";
			Maizpedidonivel = 376;
		break;

		case 27:
			Textopedido = "9x90-425";
			Maizpedidonivel = 385;
		break;
		
		}
		}

	void Alganar(){
		chuos.SetActive(true);
		// Both run 2.5 s later, while the success marker chuos is visible.
		Invoke("Reiniciar",2.5f);
		Invoke("proximonivel",2.5f);
		stop1.SetActive(false);
		// Only wins score, 10 points per level.
		Puntaje = Puntaje + 10;
	}

	void Alperder()
	{
		Equis.SetActive(true);
		// A loss waits 3 s behind the Equis marker and still moves on to the next level.
		Invoke("Reiniciar",3f);
		Invoke("proximonivel",3f);
		stop1.SetActive(false);
	}

	/// <summary>
	/// Clears the counts and markers and closes the stops again, choosing which stops by the Nivel
	/// value at the moment it runs.
	/// </summary>
	void Reiniciar(){
		stop2.collider2D.enabled = true;
		MaizCargado = 0;
		// Zeroing this is harmless because CtrlNiveles sets the target again on the next Update.
		Maizpedidonivel = 0;
		stop1.SetActive(true);
		chuos.SetActive(false);
		Equis.SetActive(false);
		ContClicks = 0;
		// Levels 4-6 get stop2 back here.
		if(Nivel >3 && Nivel <= 6) {
			stop2.SetActive(true);
		}
		// For levels above 9, both extra stops return with their colliders on, and the barrier
		// stays open.
		if(Nivel >9) {
			stop2.collider2D.enabled = true;
			stop3.collider2D.enabled = true;
			stop2.SetActive(true);
			stop3.SetActive(true);
			barrera.SetActive(false);

		}
		 
	}

	void proximonivel()
	{
		 Nivel = Nivel + 1;

	}

	void ActualizarMarcadorPuntos(){
		// Both score labels always show the same value.
		Tuspuntos1.text = "" + Puntaje;
		Tuspuntos2.text = "" + Puntaje;
	}
}
