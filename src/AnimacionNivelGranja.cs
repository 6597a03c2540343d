using UnityEngine;

public class AnimacionNivelGranja : MonoBehaviour {
	public GameObject [] Niveles;
	private float seg=2;
	// Use this for initialization
	void Start () {
		// The intro stays up for 4 seconds; the field default of 2 is always replaced here.
		seg=4;
	}
	
	// Update is called once per frame
	void Update () {
	// activarnivel 0 to 9 shows that level; anything else shows the end screen at index 11, so
	// Niveles needs at least 12 entries.
	switch(CtrlGeneralGranja.activarnivel)
		{
		case 0:
			Niveles[0].SetActive(true);//Muestra nivel 1
			break;
		case 1:
			Niveles[1].SetActive(true);//Muestra nivel 2
			break;
		case 2: 
			Niveles[2].SetActive(true);//Muestra nivel 3
			break;
		case 3:
			Niveles[3].SetActive(true);//Muestra nivel 4 
			break;
		case 4:
			Niveles[4].SetActive(true);//Muestra nivel 5 
			break;
		case 5:
			Niveles[5].SetActive(true);//Muestra nivel 6 
			break;
		case 6:
			Niveles[6].SetActive(true);//Muestra nivel 7 
			break;
		case 7:
			Niveles[7].SetActive(true);//Muestra nivel 8
			break;
		case 8:
			Niveles[8].SetActive(true);//Muestra nivel 9 
			break;
		case 9:
			Niveles[9].SetActive(true);//Muestra nivel 10
			break;
		default:
			Niveles[11].SetActive(true);//Muestra juego terminado
			break;
		}
		// Index 10 is the level-start animation; after the countdown this object turns itself off,
		// so Update stops running until it is reactivated.
		if(CtrlGeneralGranja.activarnivel<=9)
		{
			Niveles[10].SetActive(true);//Muestra la animacion de inicio de nivel 
			
			seg-=Time.deltaTime;//Descansar cada que pasa los segundos
			if(seg<=0)
			{
				seg=4;
				this.gameObject.SetActive(false);
				Niveles[10].SetActive(false);
			}
		}
		else
		{
			this.gameObject.SetActive(false);
		}
	}
}
