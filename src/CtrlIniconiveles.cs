/*
 * Watches two things every frame. When the clock component's indiceSlots reaches 60, it resets the
 * clock, freezes scaled time and shows the score menu. It also follows CtrlGeneralMaiz.Nivel: on
 * entering levels 1, 4, 7 and so on up to 25, it resets the clock, plays the level animation with
 * that block's number, and after 4 s Continuar hands control back by setting ActivarNiveles. Level
 * 28 hides the play objects, plays the ending animation and, 8 s later, shows the score menu.
 */
using UnityEngine;

public class CtrlIniconiveles : MonoBehaviour {

	private Tiemporeloj relojScript;
	private CtrlGeneralMaiz screenScript;
	/// <summary>
	/// One flag per block start, for levels 1, 4, ..., 28. Each is cleared on first entry because
	/// niveles runs every frame while Nivel holds that value.
	/// </summary>
	bool active1 = true;
	bool active2 = true;
	bool active3 = true;
	bool active4 = true;
	bool active5 = true;
	bool active6 = true;
	bool active7 = true;
	bool active8 = true;
	bool active9 = true;
	bool active10 = true;
	public GameObject Pantallanegra;
	public GameObject MenuPuntaje;
	public GameObject Reloj;
	public GameObject screen;
	public GameObject AnimNiveles;
	public GameObject AnimFinal;
	public GameObject Suelo;
	public GameObject[] NumerosNiveles;
	void Start () {

		relojScript = Reloj.GetComponent<Tiemporeloj> ();
		screenScript = screen.GetComponent<CtrlGeneralMaiz> ();
	
	}
	
	// Update is called once per frame
	void Update () {

		if (relojScript.indiceSlots == 60) {
			relojScript.Restaurar();
			// A timeScale of 0 halts time-based motion and Invoke timers while the score menu is
			// up.
			Time.timeScale = 0;
			MenuPuntaje.SetActive(true);
			Pantallanegra.SetActive(true);

		}
		niveles ();
	
	}

	void niveles()
	{
		// Only the block-start levels have cases. The intermediate levels change nothing here.
		switch (screenScript.Nivel) {
				case 1:

			if(active1){

				active1 =false;
				relojScript.Restaurar();
				AnimNiveles.SetActive(true);
			  NumerosNiveles[0].SetActive(true);
				// Continuar runs 4 s later, once the level-number animation has played.
				Invoke("Continuar",4.0f);
		}
			break;
				case 4:
				if(active2){

					    active2 = false;
						relojScript.Restaurar();
						AnimNiveles.SetActive(true);
						NumerosNiveles[1].SetActive(true);
						Invoke("Continuar",4.0f);
				}

			break;

				case 7:
				if(active3){
						active3 = false;
						relojScript.Restaurar();
						AnimNiveles.SetActive(true);
						NumerosNiveles[2].SetActive(true);
						Invoke("Continuar",4.0f);
				}
			break;

				case 10:
				if(active4){
						active4 = false;
						relojScript.Restaurar();
						AnimNiveles.SetActive(true);
						NumerosNiveles[3].SetActive(true);
						Invoke("Continuar",4.0f);
				}
			break;
				case 13:
				if(active5){
						active5 = false;
						relojScript.Restaurar();
						AnimNiveles.SetActive(true);
						NumerosNiveles[4].SetActive(true);
						Invoke("Continuar",4.0f);
				}
			break;
				case 16:
				if(active6){
						active6 = false;
						relojScript.Restaurar();
						AnimNiveles.SetActive(true);
						NumerosNiveles[5].SetActive(true);
						Invoke("Continuar",4.0f);
				}
			break;
				case 19:
				if(active7){
							active7 = false;
							relojScript.Restaurar();
							AnimNiveles.SetActive(true);
						   NumerosNiveles[6].SetActive(true);
							Invoke("Continuar",4.0f);
				}
			break;
				case 22:
				if(active8){
							active8 = false;
							relojScript.Restaurar();
							AnimNiveles.SetActive(true);
							NumerosNiveles[7].SetActive(true);
							Invoke("Continuar",4.0f);
				}
			break;
				case 25:
				if(active9){
							active9 = false;
							relojScript.Restaurar();
							AnimNiveles.SetActive(true);
							NumerosNiveles[8].SetActive(true);
							Invoke("Continuar",4.0f);
				}
			break;
				case 28:
				if(active10){
						active10 = false;
						relojScript.Restaurar();
						Reloj.SetActive(false);
					    screen.SetActive(false);
						Suelo.SetActive(false);
					    AnimFinal.SetActive(true);
						// The game ends 8 s later, in Final.
						Invoke("Final",8.0f);
				}
			break;
	}
}

void Continuar(){
	screenScript.ActivarNiveles = true;
	// Hides entries 0-8, the nine block numbers shown above, so NumerosNiveles must hold at least
	// nine objects.
	for(int i=0; i < 9; i++)
		NumerosNiveles[i].SetActive(false);
	
	Reloj.SetActive(true);
	AnimNiveles.SetActive(false);
}

void Final(){
	// Removes the ending animation for good before the score menu appears.
	Destroy(AnimFinal.gameObject);
	MenuPuntaje.SetActive(true);
	Pantallanegra.SetActive(true);
}
}
