/*
 * Runs rounds of a weighing game: each round picks a target weight, shows it and restarts the
 * 60-step clock, while weights arriving as RecibirPeso notifications add to the scale total.
 * Reaching the target exactly scores 10. When the clock runs out, a match scores 10 and anything
 * else scores -5. Either way the round ends with Destruirme and ReactivarGenerador notifications,
 * and a restart is flagged for the next frame.
 */
using UnityEngine;

public class CtrlGeneralPollos : MonoBehaviour {

	public TextMesh Texmarcador;
	public TextMesh TexBalanza;
	public GameObject Reloj;
	public GameObject Chulo, Equis;


	private Tiemporeloj relojScript;
	private int VariableRandom;
	private string[] TextoPedido = {"10Kg","12Kg","20Kg","11Kg","15Kg","3Kg","2Kg","9Kg","5Kg","4Kg"};
	private int PesototalBalanza;
	private int VarComparar;
	/// <summary>
	/// True at start, so the first Update sets up a round.
	/// </summary>
	public bool VaReiniciar = true;

	// Use this for initialization
	void Start () {
		relojScript = Reloj.GetComponent <Tiemporeloj>();
		NotificationCenter.DefaultCenter().AddObserver(this,"RecibirPeso");
	}
	
	// Update is called once per frame
	void Update () {
		if (VaReiniciar) 
		{
			PesototalBalanza = 0;
			Reiniciar();
			VaReiniciar = false;
			ActualizarMarcador();
		}

		// The clock stops at 60 slots. The reset on the next frame runs before this check, so it
		// fires once per round.
		if(relojScript.indiceSlots == 60)
		{
			Chulo.SetActive(false); 
			Equis.SetActive(false);
			NotificationCenter.DefaultCenter().PostNotification(this, "Destruirme", 1);
			if(PesototalBalanza == VarComparar)
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "ReactivarGenerador",1);
				NotificationCenter.DefaultCenter().PostNotification(this, "IncrementaPuntosP",10);
				Chulo.SetActive(true); 
				VaReiniciar = true;	
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "ReactivarGenerador",1);
				NotificationCenter.DefaultCenter().PostNotification(this, "IncrementaPuntosP",-5);
				Equis.SetActive(true); 
				VaReiniciar=true;	
			}
			PesototalBalanza = 0;
		}

		// The smallest target is 2, so a total just zeroed by a reset never matches here.
		if(PesototalBalanza == VarComparar)
		{
			PesototalBalanza = 0;
			Chulo.SetActive(false); 
			Equis.SetActive(false);
			NotificationCenter.DefaultCenter().PostNotification(this, "Destruirme", 1);
			NotificationCenter.DefaultCenter().PostNotification(this, "ReactivarGenerador",1);
			NotificationCenter.DefaultCenter().PostNotification(this, "IncrementaPuntosP",10);
			Chulo.SetActive(true); 
			VaReiniciar=true;	
		}

		TexBalanza.text = PesototalBalanza.ToString();
	}
	void  ActualizarMarcador()
	{
		Texmarcador.text = TextoPedido[VariableRandom].ToString();
	}

	public void RecibirPeso(Notification notification)
	{
		int valorPeso = (int) notification.data;
		PesototalBalanza += valorPeso;
		}

	void Reiniciar()
	{
		PesototalBalanza=0;
		relojScript.Habilitar (true);
		relojScript.Restaurar ();
		// The index 0–9 picks both the text shown and the target. For example, 3 gives "11Kg" and
		// VarComparar 11, so the switch must stay in step with TextoPedido.
		VariableRandom = Random.Range(0,10);
		 
		
		switch (VariableRandom) 
		{
		case 0: VarComparar = 10;break;
		case 1: VarComparar = 12;break;
		case 2: VarComparar = 20;break;
		case 3: VarComparar = 11;break;
		case 4: VarComparar = 15;break;
		case 5: VarComparar = 3;break;
		case 6: VarComparar = 2;break;
		case 7: VarComparar = 9;break;
		case 8: VarComparar = 5;break;
		case 9: VarComparar = 4;break;
		}
	}
}
