/*
 * Runs one round of a fast-food order screen, with the round chosen by the static SeleccionNivel.
 * Start shows that level's client and bag and subscribes four handlers to NotificationCenter. Item
 * messages set ValorM and posicionM and raise publicBool. The next Update stores ValorM into
 * MatrizNivel1 and calls ganarperder, which awards points per matching item and lets
 * funcionAuxiliar count distinct expected values until the order is complete and the register
 * opens. Register messages then build a number digit by digit in Auxiliar, and a message with
 * value 10 checks it against the level's expected total, rewarding or resetting.
 */
using UnityEngine;
using UnityEngine.UI;

public class CtrlGeneralcomidasrapidas : MonoBehaviour {
		/// <summary>
		/// Holds the value received for each slot; funcionAuxiliar reads only the indices below the
		/// level's item count, and slots never written stay 0.
		/// </summary>
		private int[] MatrizNivel1 = new int[5];
		/// <summary>
		/// Shared gate for item clicks: GeneradorGaseosa clears it when a click is accepted,
		/// DestruirItems sets it again when an item enters its trigger, and funcionAuxiliar clears
		/// it once the order is complete.
		/// </summary>
		public static bool habilitarclick;


		/// <summary>
		/// Slot of MatrizNivel1 that Update writes ValorM into; ObtenerPosicionMatrizBolsa only
		/// ever sets it to 0 or 1.
		/// </summary>
		private int posicionM;
		/// <summary>
		/// Last item value of 30 or less received; Update copies it into the current slot every
		/// frame.
		/// </summary>
		private int ValorM;
		/// <summary>
		/// Values 0 to 13 select a level in every switch below; any other value matches no case, so
		/// nothing is shown or checked.
		/// </summary>
		public static int SeleccionNivel = 0;//Variable que se exporta a otras pantallas.
		private int cont1 ;
		private int cont2 ;
		/// <summary>
		/// Copy of Auxiliar refreshed only in Update; the total checks in EventosRegistradora
		/// compare this copy, so they see the number as it stood at the last frame.
		/// </summary>
		private int valortotal;
		/// <summary>
		/// Number typed on the register, built one digit per message and shown in Texregistradora.
		/// </summary>
		private int Auxiliar;
		/// <summary>
		/// Count of digits entered into Auxiliar; only counts 1 to 7 change it.
		/// </summary>
		private int poss;
		/// <summary>
		/// Raised by ObtenerPosicionMatrizBolsa and lowered by Update after one ganarperder call,
		/// so each such message leads to one evaluation on the next frame.
		/// </summary>
		public bool publicBool;
		/// <summary>
		/// Distinct expected values found so far; it is reset only in Start, so it accumulates over
		/// every ganarperder call of the round.
		/// </summary>
		private int Contcorrectas;

		//*********************
		public GameObject[] Chulos;
		public GameObject[] Clientes;
		public GameObject[] facturabolsa;
		public GameObject[] Bolsas;
		public GameObject animX;
		public GameObject registradora;
		public GameObject Flechafactura;
		public GameObject Animchulito;
		public GameObject reciclaje;
		public GameObject BtnEnterFactura;





		public TextMesh Texregistradora;



		/// <summary>
		/// One flag per expected value passed to funcionAuxiliar; once a value is counted its flag
		/// turns false, so the same value in another slot is not counted twice.
		/// </summary>
		private bool Auxibool1;
		private bool Auxibool2;
		private bool Auxibool3;
		private bool Auxibool4;
		private bool Auxibool5;













		// Use this for initialization
		void Start () {
		
		for (int i = 0; i < 4; i++) {
			MatrizNivel1 [i] = 0;
		}

		// The completion count and the five one-shot flags are set here before any message
		// arrives, because funcionAuxiliar never resets them.
		Contcorrectas = 0;
		Auxibool1 = true;
		Auxibool2 = true;
		Auxibool3 = true;
		Auxibool4 = true;
		Auxibool5 = true;
		CtrlInicionNiveles ();


		// The strings match the four handler method names below; each handler casts
		// notification.data to int, so the unboxing throws unless senders pass a boxed int.
		NotificationCenter.DefaultCenter().AddObserver(this, "EventosBoorrar"  );
		NotificationCenter.DefaultCenter().AddObserver(this, "DeterminarSielPedidoEsCorrecto"  );
	 	NotificationCenter.DefaultCenter().AddObserver(this, "ObtenerPosicionMatrizBolsa"  );
		NotificationCenter.DefaultCenter().AddObserver(this, "EventosRegistradora"  );


		}		
		// Update is called once per frame
		void Update () {

		// Mirrors the typed number to the display and to valortotal every frame.
		Texregistradora.text = Auxiliar.ToString ();
			valortotal = Auxiliar;

		
		// Writing the slot before the publicBool check means the slot already holds the newest
		// item when ganarperder runs in the same frame.
		MatrizNivel1 [posicionM] = ValorM;
			if (publicBool== true){
				ganarperder();
				publicBool = false;
			}
			
			
		
		}
		
		
	/// <summary>
	/// Plays the AudioSource for every message. Values of 30 or less become ValorM. A value of 99
	/// hides animX, and 100 shows it and deducts 10 points; both are above 30, so ValorM keeps its
	/// previous value.
	/// </summary>
	public void DeterminarSielPedidoEsCorrecto(Notification notification){//Evalua el valor enviado por mensaje y lo guarda en ValorM
	int 	value = (int)notification.data;
	GetComponent<AudioSource>().Play();
		if (value <= 30) {
			ValorM = value;
		}
		
		
		if(value == 99){
			animX.SetActive(false);
			
		}
		
		if(value == 100){
			animX.SetActive(true);
			SumaoRestapuntos(-10);
		}
		
		
		
	}

	/// <summary>
	/// Maps data 1 to slot 0 and data 2 to slot 1; any other value leaves posicionM unchanged but
	/// still raises publicBool, so an evaluation runs either way.
	/// </summary>
	public void ObtenerPosicionMatrizBolsa(Notification notification){//Guarda la pocision de que matriz leer
	int value = (int)notification.data;

		if (value == 1) {
			posicionM = 0;
		}

		if (value == 2) {
			posicionM = 1;
		}



		publicBool = true;
		
	}







	/// <summary>
	/// Compares ValorM with each expected value of the current level. A match posts
	/// ActivapreciosFactura with that item's position in the order, turns on its Chulos entry and
	/// adds 10 points. Every case then calls funcionAuxiliar with the level's item count and
	/// expected values, using zeros for the unused arguments. Example: at level 1 a ValorM of 20
	/// posts 2, shows Chulos[3] and adds 10.
	/// </summary>
	void ganarperder(){


		switch (SeleccionNivel) {
		case 0:
		if(ValorM == 2){
		NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 1);
				Chulos[0].SetActive(true);
				SumaoRestapuntos(10);
		
			}
		if(ValorM == 4){
		NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 2);
				Chulos[1].SetActive(true);
				SumaoRestapuntos(10);
			}

		// Level 0 expects 2 and 4; the trailing zeros are never compared, because the two-item
		// branch reads only compara1 and compara2.
		funcionAuxiliar(2,2,4,0,0,0);//numero depsuta-nombre de variablesx2
		break;

		case 1:
		if(ValorM == 5){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 1);
				Chulos[2].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 20){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 2);
				Chulos[3].SetActive(true);
				SumaoRestapuntos(10);
			}
			funcionAuxiliar(2,20,5,0,0,0);//numero depsuta-nombre de variablesx2
			break;
			
		case 2:
		if(ValorM == 1){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 1);
				Chulos[4].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 4){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 2);
				// Chulos indices follow each level's own layout, not the order of the checks: here
				// 4 turns on Chulos[6] and 6 turns on Chulos[5].
				Chulos[6].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 6){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 3);
				Chulos[5].SetActive(true);
				SumaoRestapuntos(10);
			}

			funcionAuxiliar(3,1,4,6,0,0);//numero depsuta-nombre de variablesx3
			break;
			
		case 3:
		if(ValorM == 3){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 1);
				Chulos[9].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 6){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 2);
				Chulos[7].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 7){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 3);
				Chulos[8].SetActive(true);
				SumaoRestapuntos(10);
			}
			funcionAuxiliar(3,3,6,7,0,0);//numero depsuta-nombre de variablesx3
			break;
			
		case 4:
		if(ValorM == 20){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 1);
				Chulos[10].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 4){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 2);
				Chulos[12].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 5){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 3);
				Chulos[11].SetActive(true);
				SumaoRestapuntos(10);
			}
			funcionAuxiliar(3,20,4,5,0,0);//numero depsuta-nombre de variablesx3
			break;
			
		case 5:
		if(ValorM == 3){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 1);
				Chulos[13].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 8){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 2);
				Chulos[14].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 9){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 3);
				Chulos[15].SetActive(true);
				SumaoRestapuntos(10);
			}
			funcionAuxiliar(3,3,8,9,0,0);//numero depsuta-nombre de variablesx3
			break;
			
		case 6:
		if(ValorM == 5){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 1);
				Chulos[17].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 7){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 2);
				Chulos[16].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 9){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 3);
				Chulos[18].SetActive(true);
				SumaoRestapuntos(10);
			}
			funcionAuxiliar(3,5,7,9,0,0);//numero depsuta-nombre de variablesx3
			break;
			
		case 7:
		if(ValorM == 10){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 1);
				Chulos[20].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 11){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 2);
				Chulos[19].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 15){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 3);
				Chulos[21].SetActive(true);
				SumaoRestapuntos(10);
			}
			funcionAuxiliar(3,10,11,15,0,0);//numero depsuta-nombre de variablesx3
			break;
			
		case 8:
		if(ValorM == 9){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 1);
				Chulos[25].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 12){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 2);
				Chulos[22].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 17){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 3);
				Chulos[24].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 18){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 4);
				Chulos[23].SetActive(true);
				SumaoRestapuntos(10);
			}
			funcionAuxiliar(4,9,12,17,18,0);//numero depsuta-nombre de variablesx4
			break;
			
		case 9:
		if(ValorM == 14){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 1);
				Chulos[29].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 18){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 2);
				Chulos[27].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 21){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 3);
				Chulos[26].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 22){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 4);
				Chulos[28].SetActive(true);
				SumaoRestapuntos(10);
			}
			funcionAuxiliar(4,14,18,21,22,0);//numero depsuta-nombre de variablesx4
			break;
			
		case 10:
		if(ValorM == 1){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 1);
				Chulos[32].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 4){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 2);
				Chulos[31].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 13){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 3);
				Chulos[30].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 23){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 4);
				Chulos[33].SetActive(true);
				SumaoRestapuntos(10);
			}
			funcionAuxiliar(4,1,4,13,23,0);//numero depsuta-nombre de variablesx4
			break;
			
		case 11:
		if(ValorM == 18){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 1);
				Chulos[37].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 19){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 2);
				Chulos[36].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 20){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 3);
				Chulos[35].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 21){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 4);
				Chulos[34].SetActive(true);
				SumaoRestapuntos(10);
			}
			funcionAuxiliar(4,18,19,20,21,0);//numero depsuta-nombre de variablesx4
			break;
			
		case 12:
		if(ValorM == 3){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 1);
				Chulos[40].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 7){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 2);
				Chulos[39].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 10){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 3);
				Chulos[41].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 22){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 4);
				Chulos[38].SetActive(true);
				SumaoRestapuntos(10);
			}
			funcionAuxiliar(4,3,7,10,22,0);//numero depsuta-nombre de variablesx4
			break;
			
		case 13:
		if(ValorM == 15){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 1);
				Chulos[42].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 16){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 2);
				Chulos[43].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 17){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 3);
				Chulos[44].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 19){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 4);
				Chulos[45].SetActive(true);
				SumaoRestapuntos(10);
			}
		if(ValorM == 18){
				NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 5);
				Chulos[46].SetActive(true);
				SumaoRestapuntos(10);
			}
			funcionAuxiliar(5,15,16,17,18,19);//numero depsuta-nombre de variablesx5
			break;


		}

	}
		
		/// <summary>
		/// Scans the first TamArreglo slots of MatrizNivel1 and counts each expected value at most
		/// once, using Auxibool1 to Auxibool5 as one-shot flags; the counts add to Contcorrectas
		/// across calls. Example at level 2 with slots 1, 6, 4: compara1=1, compara2=4 and
		/// compara3=6 each match once, so Contcorrectas reaches 3 and equals TamArreglo. A
		/// TamArreglo outside 2 to 5 skips every branch.
		/// </summary>
		void funcionAuxiliar(int TamArreglo,int compara1,int compara2 ,int compara3,int compara4,int compara5){

		if (TamArreglo == 2) {
			for (int i = 0; i < 2; i++) {


				if (MatrizNivel1 [i] == compara1&& Auxibool1== true) {
					Auxibool1= false;
					Contcorrectas = Contcorrectas+1;
				}

				if (MatrizNivel1 [i] == compara2 && Auxibool2 == true) {
					Auxibool2 = false;
					Contcorrectas = Contcorrectas+1;
				}
		
				}

		}

		if (TamArreglo == 3) {
			for (int i = 0; i < 3; i++) {
				
				
				if (MatrizNivel1 [i] == compara1&& Auxibool1 == true) {
					Auxibool1 = false;
					Contcorrectas = Contcorrectas+1;
				}
				
				if (MatrizNivel1 [i] == compara2 && Auxibool2 == true) {
					Auxibool2= false;
					Contcorrectas = Contcorrectas+1;
				}
				
				if (MatrizNivel1[i] == compara3 && Auxibool3 == true) {
					Auxibool3= false;
					Contcorrectas = Contcorrectas+1;
				}
			
				}
			
			}

		if (TamArreglo == 4) {
			for (int i = 0; i < 4; i++) {
				
				
				if (MatrizNivel1 [i] == compara1&& Auxibool1== true) {
					Auxibool1= false;
					Contcorrectas = Contcorrectas+1;
				}
				
				if (MatrizNivel1 [i] == compara2 && Auxibool2 == true) {
					Auxibool2= false;
					Contcorrectas = Contcorrectas+1;
				}
				
				if (MatrizNivel1[i] == compara3 && Auxibool3 == true) {
					Auxibool3= false;
					Contcorrectas = Contcorrectas+1;
				}
				
				if (MatrizNivel1[i] == compara4 && Auxibool4 == true) {
				  Auxibool4 = false;
					Contcorrectas = Contcorrectas+1;
				}
				
			}
			
			}

		if (TamArreglo == 5) {
			for (int i = 0; i < 5; i++) {
				
				
				if (MatrizNivel1 [i] == compara1&& Auxibool1== true) {
					Auxibool1= false;
					Contcorrectas = Contcorrectas+1;
				}
				
				if (MatrizNivel1 [i] == compara2 && Auxibool2 == true) {
					Auxibool2= false;
					Contcorrectas = Contcorrectas+1;
				}
				
				if (MatrizNivel1[i] == compara3 && Auxibool3 == true) {
					Auxibool3= false;
					Contcorrectas = Contcorrectas+1;
				}
				
				if (MatrizNivel1[i] == compara4 && Auxibool4 == true) {
					Auxibool4= false;
					Contcorrectas = Contcorrectas+1;
				}
				
				if (MatrizNivel1[i] == compara5 && Auxibool5 == true) {
					Auxibool5= false;
					Contcorrectas = Contcorrectas+1;
				}
				
				}
			
			}

		// Order complete: hides reciclaje, posts ActivapreciosFactura 50, shows registradora and
		// blocks clicks. The flags stop further increments, so Contcorrectas stays at TamArreglo
		// and this block runs again on any later call.
		if (Contcorrectas == TamArreglo) {
			reciclaje.SetActive(false);
			NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 50);
			registradora.SetActive(true);
			habilitarclick = false;
		}

	}

	/// <summary>
	/// Every score change in this class goes through this one IncrementarPuntos post; negative
	/// values deduct.
	/// </summary>
	void SumaoRestapuntos(int valorpuntos ){//me envia parametro
		NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos", valorpuntos);
		}




	/// <summary>
	/// Clears the register entry: the digit count, the typed number and its copy.
	/// </summary>
	public void EventosBoorrar(Notification notification){
		int value = (int)notification.data;
		poss = 0;
		Auxiliar = 0;
		valortotal = 0;

		}

	/// <summary>
	/// Every message shows BtnEnterFactura and hides Flechafactura. A value other than 10 is
	/// appended as the next decimal digit, and 10 compares valortotal with the level's expected
	/// total. Example: 5, 4, 5, 0 give Auxiliar 5, 54, 545 and 5450, and a 10 at level 0 then
	/// matches 5450.
	/// </summary>
	public void EventosRegistradora(Notification notification){
		int value = (int)notification.data;
		BtnEnterFactura.SetActive(true);
		Flechafactura.SetActive(false);

		if (value != 10) {
			poss = poss + 1;
			animX.SetActive (false);
			// Only the first seven entries change Auxiliar, which keeps single digits within
			// 9,999,999 and inside an int. From the eighth entry on, poss keeps rising but no case
			// matches, so the digit is ignored.
			switch (poss) {
			case 1:
				Auxiliar = Auxiliar +value;
				break;
				
			case 2:
				Auxiliar = Auxiliar *10;
				Auxiliar =	Auxiliar +value;
				break;
				
			case 3:
				Auxiliar = Auxiliar *10;
				Auxiliar =	Auxiliar +value;
				break;
				
			case 4:
				Auxiliar = Auxiliar *10;
				Auxiliar =	Auxiliar +value;
				
				break;
				
			case 5:
				Auxiliar = Auxiliar *10;
				Auxiliar =	Auxiliar +value;
				break;
				
			case 6:
				Auxiliar = Auxiliar *10;
				Auxiliar =	Auxiliar +value;
				break;	
				
			case 7:
				Auxiliar = Auxiliar *10;
				Auxiliar =	Auxiliar +value;
				break;
			}
		}
		
		// valortotal was copied from Auxiliar in the last Update, so a digit and a 10 that arrive
		// in the same frame compare the earlier total.
		if(value == 10){
		 switch (SeleccionNivel) {
			case 0:
			// Only level 0 hides BtnEnterFactura again on success; the other levels leave it
			// shown.
			if(valortotal == 5450){
					NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 51);
					// The facturabolsa index groups levels the same way Bolsas does in
					// CtrlInicionNiveles: 0 for levels 0–1, 1 for 2–7, 2 for 8–12 and 3 for 13.
					facturabolsa[0].SetActive(true);
					AsignaVariablescasoCorrecto ();
				BtnEnterFactura.SetActive(false);
				}else{
				Flechafactura.SetActive(true);
				value = 0;
				AsignaVariablescasoIncorrecto();
				}

			break;

			case 1:
			if(valortotal ==6100){
					NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 51);
					facturabolsa[0].SetActive(true);
					AsignaVariablescasoCorrecto ();


				}else{
					Flechafactura.SetActive(true);
					value =0;
					AsignaVariablescasoIncorrecto();
				}
			break;




			case 2:
			if(valortotal == 14950){
					NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 51);
					facturabolsa[1].SetActive(true);
					AsignaVariablescasoCorrecto ();

				}else{
					Flechafactura.SetActive(true);
					value =0;
					AsignaVariablescasoIncorrecto();
				}

			break;

			case 3:
			if(valortotal == 12250){
					NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 51);
					facturabolsa[1].SetActive(true);
					AsignaVariablescasoCorrecto ();

				}else{
					Flechafactura.SetActive(true);
					value =0;
					AsignaVariablescasoIncorrecto();
				}

			break;

			case 4:
			if(valortotal == 8550){
					NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 51);
					facturabolsa[1].SetActive(true);
					AsignaVariablescasoCorrecto ();

				}else{
					Flechafactura.SetActive(true);
					value =0;
					AsignaVariablescasoIncorrecto();
				}

			break;

			case 5:
			if(valortotal == 12100){
					NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 51);
					facturabolsa[1].SetActive(true);
					AsignaVariablescasoCorrecto ();

				}else{
					Flechafactura.SetActive(true);
					value =0;
					AsignaVariablescasoIncorrecto();
				}

			break;

			case 6:
			if(valortotal == 11900){
					NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 51);
					facturabolsa[1].SetActive(true);
					AsignaVariablescasoCorrecto ();

				}else{
					Flechafactura.SetActive(true);
					value =0;
					AsignaVariablescasoIncorrecto();
				}
			break;

			case 7:
			if(valortotal == 12900){
					NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 51);
					facturabolsa[1].SetActive(true);
					AsignaVariablescasoCorrecto ();

				}else{
					Flechafactura.SetActive(true);
					value =0;
					AsignaVariablescasoIncorrecto();
				}

			break;


			case 8:
			if(valortotal == 19500){
					NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 51);
					facturabolsa[2].SetActive(true);
					AsignaVariablescasoCorrecto ();

				}else{
					Flechafactura.SetActive(true);
					value =0;
					AsignaVariablescasoIncorrecto();
				}
			break;

			case 9:
			if(valortotal == 17550){
					NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 51);
					facturabolsa[2].SetActive(true);
					AsignaVariablescasoCorrecto ();

				}else{
					Flechafactura.SetActive(true);
					value =0;
					AsignaVariablescasoIncorrecto();
				}
			break;

			case 10:
			if(valortotal == 15150){
					NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 51);
					facturabolsa[2].SetActive(true);
					AsignaVariablescasoCorrecto ();

				}else{
					Flechafactura.SetActive(true);
					value =0;
					AsignaVariablescasoIncorrecto();
				}

			break;

			case 11:
			if(valortotal == 20900){
					NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 51);
					facturabolsa[2].SetActive(true);
					AsignaVariablescasoCorrecto ();

				}else{
					Flechafactura.SetActive(true);
					value =0;
					AsignaVariablescasoIncorrecto();
				}

			break;

			case 12:
			if(valortotal == 9950){
					NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 51);
					facturabolsa[2].SetActive(true);
					AsignaVariablescasoCorrecto ();
				}else{
				Flechafactura.SetActive(true);
					value =0;
					AsignaVariablescasoIncorrecto();
				}

			break;

			case 13:
			if(valortotal == 39550){
					NotificationCenter.DefaultCenter().PostNotification(this, "ActivapreciosFactura", 51);
					facturabolsa[3].SetActive(true);
					AsignaVariablescasoCorrecto ();
				}else{
					Flechafactura.SetActive(true);
					value =0;
					AsignaVariablescasoIncorrecto();
				}

			break;

		
		 }
	}


	}

	/// <summary>
	/// On success this shows Animchulito, hides registradora, adds 50 points and posts
	/// Activarcollider 1; the typed number is left as it is.
	/// </summary>
	void AsignaVariablescasoCorrecto(){
		Animchulito.SetActive (true);
		registradora.SetActive(false);
		SumaoRestapuntos (50);
		NotificationCenter.DefaultCenter().PostNotification(this, "Activarcollider", 1);

	}
	
	/// <summary>
	/// On failure this zeroes the digit count, the number and its copy so the next digit starts a
	/// new number, then shows animX and deducts 10 points.
	/// </summary>
	void AsignaVariablescasoIncorrecto(){
		poss = 0;
		Auxiliar = 0;
		valortotal = 0;
		animX.SetActive(true);
		SumaoRestapuntos(-10);
	}




	/// <summary>
	/// Shows the bag and client for SeleccionNivel. The bag index follows how many items
	/// ganarperder expects: Bolsas[0] for two (levels 0–1), [1] for three (2–7), [2] for four
	/// (8–12) and [3] for five (13).
	/// </summary>
	public void CtrlInicionNiveles(){
		switch (SeleccionNivel) {
		case 0:
			Bolsas[0].SetActive(true);
			Clientes[0].SetActive(true);
			break;

		case 1:
			Bolsas[0].SetActive(true);
			Clientes[1].SetActive(true);
			break;

		case 2:
			Bolsas[1].SetActive(true);
			Clientes[2].SetActive(true);
			break;
		case 3:
			Bolsas[1].SetActive(true);
			Clientes[3].SetActive(true);
			break;
		case 4:
			Bolsas[1].SetActive(true);
			Clientes[4].SetActive(true);
			break;
		case 5:
			Bolsas[1].SetActive(true);
			Clientes[5].SetActive(true);
			break;
		case 6:
			Bolsas[1].SetActive(true);
			Clientes[6].SetActive(true);
			break;
		case 7:
			Bolsas[1].SetActive(true);
			Clientes[7].SetActive(true);
			break;
		case 8:
			Bolsas[2].SetActive(true);
			Clientes[8].SetActive(true);
			break;
		case 9:
			Bolsas[2].SetActive(true);
			Clientes[9].SetActive(true);
			break;
		case 10:
			Bolsas[2].SetActive(true);
			Clientes[10].SetActive(true);
			break;
		case 11:
			Bolsas[2].SetActive(true);
			Clientes[11].SetActive(true);
			break;
		case 12:
			Bolsas[2].SetActive(true);
			Clientes[12].SetActive(true);
			break;
		case 13:
			Bolsas[3].SetActive(true);
			Clientes[13].SetActive(true);
			break;
	}
}


}
