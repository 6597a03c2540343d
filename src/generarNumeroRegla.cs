/*
 * Runs a ruler round. It picks a target length from 0 to 15 with one decimal, shows it and starts
 * a timer bar. The elTiempoSeTermino notification pauses the game and shows the score menu.
 * reiniciarJuego starts the next round with one second less on the bar.
 */
using UnityEngine;

public class generarNumeroRegla : MonoBehaviour {

	public GameObject menuPuntaje;
	public TextMesh puntajeLetreroMenu;
	public TextMesh puntajePantalla;
	public static float valorPuntaje;
	private float puntajeTemporal;
	public GameObject pantallaNegra;

	public TextMesh LetreroCentimetros;
	private float numeroABuscar;
	private float numeroMin;
	private float numeroMax = 15;

	private float valorTiempoBarra;
	public GameObject barra;
	private controlTiempoBar barraScript;

	void Awake(){
		valorPuntaje = 0;
		puntajeTemporal = 0;
	}//awake

	void Update(){
		puntajeLetreroMenu.text=valorPuntaje.ToString();
		// The on-screen score counts up by one per frame until it reaches valorPuntaje.
		if (puntajeTemporal < valorPuntaje) {
			puntajeTemporal++;
			puntajePantalla.text=puntajeTemporal.ToString();
		} //if
	}//update

	void Start(){
		barraScript=barra.GetComponent<controlTiempoBar>();
		// valorTiempoBarra is still 0 at this point; generarNumero below sets the bar and
		// TiempoBarraExterno to 30.
		controlTiempoBar.TiempoBarraExterno=valorTiempoBarra;
		barra.SetActive(true);
		valorTiempoBarra=30;
		generarNumero();

		NotificationCenter.DefaultCenter ().AddObserver (this,"elTiempoSeTermino");
	}//start
	void elTiempoSeTermino(Notification notificacion){
		Time.timeScale=0;
		menuPuntaje.SetActive(true);
		pantallaNegra.SetActive(true);
		print("se termino el tiempo");
	}//elTiempoSeTermino

	public void generarNumero () {
		numeroABuscar = Random.Range(numeroMin,numeroMax);
		// Rounds to one decimal: for example, 7.46 becomes 74.6, then 75, then 7.5.
		numeroABuscar = Mathf.Round(numeroABuscar*10f)/10f;
		LetreroCentimetros.text = numeroABuscar.ToString();

		barraScript.configurarTiempo(valorTiempoBarra);
		controlTiempoBar.TiempoBarraExterno=valorTiempoBarra;
		barraScript.enableBarra(true);
	}//generarNumero
	public float obtenerNumeroGenerado(){
		return numeroABuscar;
	}//obtenerNumeroGenerado

	public void reiniciarJuego(){
		generarNumero();
		// Starting from 30, the time drops by 1 per round down to 6, then becomes 5 and stays at
		// 5.
		if (valorTiempoBarra < 6) {
			valorTiempoBarra=5;
		}else {
			valorTiempoBarra-=1;
		}
		barraScript.enableBarra(false);
		barraScript.resetBarra(valorTiempoBarra);
		controlTiempoBar.TiempoBarraExterno=valorTiempoBarra;
		barraScript.enableBarra(true);
	}//reiniciarJuego
}//generarNumeroRegla
