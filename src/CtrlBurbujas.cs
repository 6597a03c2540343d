/*
 * Runs a ten-level bubble game. BurAnim posts GestorDeEventosBurbujas when a bubble is clicked,
 * and that handler updates the hit counter and score. Update polls every frame: it spawns the
 * current level's prefab once, checks whether the hit counter has reached that level's target,
 * refreshes the scoreboards and treats a full clock as a loss. Reiniciar clears the round and
 * re-arms spawning, so each level starts again after either a win or a loss.
 */
using UnityEngine;

public class CtrlBurbujas : MonoBehaviour {
		/// <summary>
		/// Nivel selects the level (1 to 10). Cont1 counts good hits in the current round, and
		/// ContEquis and ContChulos count lost and won rounds.
		/// </summary>
		public int Nivel, Cont1, ContEquis, ContChulos,puntaje;
		public GameObject Equis, Chulos, Reloj, sub1, Pnegra, menupuntaje;
		public GameObject[] Niveles;
		Tiemporeloj relojScript;
		public TextMesh MarcadorEquis,Marcadorchulos,Marcadorpuntaje;
		/// <summary>
		/// When true, CtrlNiveles instantiates the current level once; Reiniciar sets it back to
		/// true.
		/// </summary>
		bool boolNiveles=true;

	// Use this for initialization
		void Start () {
				relojScript = Reloj.GetComponent<Tiemporeloj>();
	NotificationCenter.DefaultCenter().AddObserver(this,"GestorDeEventosBurbujas");
		}
	
	// Update is called once per frame
		void Update () {


				CtrlNiveles();
				Ganando();
				ActualizarMarcadores();

				// When the clock's indiceSlots reaches 60, the round is lost: Restaurar is called,
				// the X is shown, and perdiendo runs one second later.
				if (relojScript.indiceSlots == 60) {
						relojScript.Restaurar();
						Equis.SetActive(true);
						Invoke("perdiendo",1f);
				}
		}

	/// <summary>
	/// The data is unboxed as an int. A value of 1 adds a hit and 10 points. Any other value
	/// removes a hit, subtracts 40 and loses the round, so the score can go negative: two good
	/// bubbles and then a bad one gives 10 + 10 - 40 = -20.
	/// </summary>
	public void GestorDeEventosBurbujas (Notification notification){
		int DatRecibidos = (int)notification.data;
		
		if(DatRecibidos==1){
			Cont1 = Cont1 + 1;
			puntaje=puntaje+10;
		}else{

			Cont1 = Cont1 - 1;
			Equis.SetActive(true);
			Invoke("perdiendo",1f);
			puntaje=puntaje-40;
			
			
		}
		
		
		
		
		
	}
	/// <summary>
	/// Levels 1 to 10 instantiate Niveles[Nivel - 1], so Niveles needs ten entries. Any other
	/// value, including 0 and the 11 reached after the last level, schedules Final one second
	/// later, and because Update calls this every frame, it is scheduled again every frame.
	/// </summary>
	void CtrlNiveles(){
		switch (Nivel) {
				case 1:
					if(boolNiveles)
					{
						sub1.SetActive(true);
						Reloj.SetActive(true);
						Instantiate(Niveles[0],transform.position,Quaternion.identity);
						boolNiveles=false;
					}
						break;
				case 2:
						if(boolNiveles)
						{
						Instantiate(Niveles[1],transform.position,Quaternion.identity);
						boolNiveles=false;
						}
						break;
			
				case 3:
					if(boolNiveles)
					{
						Instantiate(Niveles[2],transform.position,Quaternion.identity);
						boolNiveles=false;
					}
						break;
				case 4:
					if(boolNiveles)
					{
						Instantiate(Niveles[3],transform.position,Quaternion.identity);
						boolNiveles=false;
					}
						break;

				case 5:
					if(boolNiveles)
					{
						Instantiate(Niveles[4],transform.position,Quaternion.identity);
						boolNiveles=false;
					}
						break;
				case 6:
					if(boolNiveles)
					{
						Instantiate(Niveles[5],transform.position,Quaternion.identity);
						boolNiveles=false;
					}
						break;
				case 7:
					if(boolNiveles)
					{
						Instantiate(Niveles[6],transform.position,Quaternion.identity);
						boolNiveles=false;
					}
						break;

				case 8:
					if(boolNiveles)
					{
						Instantiate(Niveles[7],transform.position,Quaternion.identity);
						boolNiveles=false;
					}
						break;
				case 9:
					if(boolNiveles)
					{
						Instantiate(Niveles[8],transform.position,Quaternion.identity);
						boolNiveles=false;
					}
						break;

				case 10:
					if(boolNiveles)
					{
						Instantiate(Niveles[9],transform.position,Quaternion.identity);
						boolNiveles=false;
					}
						break;
				
				default:
					Invoke("Final",1f);
						break;
			
			
			
			
		}
	}
	
	void Final()
	{
		Reloj.SetActive(false);
		print("GANASTE..XXXX..");
		Pnegra.SetActive(true);
		menupuntaje.SetActive(true);
		
	}

	/// <summary>
	/// Per-level hit targets are 4, 3, 5, 4, 1, 4, 6, 3, 4 and 5, matched with ==. Nivel advances
	/// at once, but the next prefab only appears after Reiniciar sets boolNiveles one second later.
	/// </summary>
	void Ganando()
	{
		switch (Nivel) {

		case 1:
				if(Cont1==4)
				{
						Chulos.SetActive(true);
						Invoke("Reiniciar",1f);
						Nivel=Nivel+1;
						ContChulos=ContChulos + 1;
					
				}
				break;
		case 2:
				if(Cont1==3)
				{
						Chulos.SetActive(true);
						Invoke("Reiniciar",1f);
						Nivel=Nivel+1;
						ContChulos=ContChulos + 1;
				}
				break;
		case 3:
				if(Cont1==5)
				{
						Chulos.SetActive(true);
						Invoke("Reiniciar",1f);
						Nivel=Nivel+1;
						ContChulos=ContChulos + 1;
				}
				break;
		case 4:
				if(Cont1==4)
				{
						Chulos.SetActive(true);
						Invoke("Reiniciar",1f);
						Nivel=Nivel+1;
						ContChulos=ContChulos + 1;
				}
				break;

		case 5:
				if(Cont1==1)
				{
						Chulos.SetActive(true);
						Invoke("Reiniciar",1f);
						Nivel=Nivel+1;
						ContChulos=ContChulos + 1;
				}
				break;

		case 6:
				if(Cont1==4)
				{
						Chulos.SetActive(true);
						Invoke("Reiniciar",1f);
						Nivel=Nivel+1;
						ContChulos=ContChulos + 1;
				}
				break;

		case 7:
				if(Cont1==6)
				{
						Chulos.SetActive(true);
						Invoke("Reiniciar",1f);
						Nivel=Nivel+1;
						ContChulos=ContChulos + 1;
				}
				break;

		case 8:
				if(Cont1==3)
				{
						Chulos.SetActive(true);
						Invoke("Reiniciar",1f);
						Nivel=Nivel+1;
						ContChulos=ContChulos + 1;
				}
				break;
		case 9:
				if(Cont1==4)
				{
						Chulos.SetActive(true);
						Invoke("Reiniciar",1f);
						Nivel=Nivel+1;
						ContChulos=ContChulos + 1;
				}
				break;

		case 10:
				if(Cont1==5)
				{
						Chulos.SetActive(true);
						Invoke("Reiniciar",1f);
						Nivel=Nivel+1;
						ContChulos=ContChulos + 1;
						
				}
				break;

		default:
				break;

		}
	}

	/// <summary>
	/// Counts the loss and restarts the round immediately.
	/// </summary>
	void perdiendo()
	{
				ContEquis=ContEquis + 1;
				
				Reiniciar();
	}

	void Reiniciar()
	{
				// Removes only the first object found with the tag Respawn.
				Destroy(GameObject.FindWithTag("Respawn"));
				Equis.SetActive(false);
				Chulos.SetActive(false);
				Cont1 = 0;
				relojScript.Habilitar (true);
				relojScript.Restaurar ();
				boolNiveles = true;
	}
	void ActualizarMarcadores(){
		MarcadorEquis.text = ContEquis.ToString ();
		Marcadorchulos.text = ContChulos.ToString ();
		Marcadorpuntaje.text = puntaje.ToString ();
		}
}
