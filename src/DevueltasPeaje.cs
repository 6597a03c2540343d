/*
 * Checks the change a player hands a car at a toll. When a car tagged Player enters, its amount
 * and toll name are read from its MovercPeaje. The next left mouse release compares that amount
 * minus this object's valorbillete with the change expected for that car's prefab. A match posts
 * abrir for the toll and 10 points; a miss posts Incorrectas, takes 10 points and shows perdioX
 * for one second.
 */
using UnityEngine;

public class DevueltasPeaje : MonoBehaviour {

	public GameObject perdioX;
	private MovercPeaje dineroDelCarro;
	private string nombrecarro;
	private string _nombrePeaje;
	private int dinerocarro;
	public int valorbillete;
	/// <summary>
	/// cpb false means a car is waiting to be judged. Each mouse release and each exit sets it back
	/// to true, so a car is judged at most once per entry.
	/// </summary>
	private bool cpb = true;

	private bool deteneranimaX=true;
	private float seg=1f;
	
	// Use this for initialization
	void Start () {
	
	}//start
	
	// Update is called once per frame
	void Update () {
		if (deteneranimaX == false) {
			seg-=Time.deltaTime;
			if(seg <=0)
			{
				perdioX.SetActive(false);
				seg = 1f;
				deteneranimaX=true;
			}//if
		}//if

		if (Input.GetMouseButtonUp(0)&cpb==false) {
			cpb=true;
			// Names are matched with the (Clone) suffix that Unity adds to instantiated objects,
			// and a car that is not listed is ignored. For example, Carro1 with 15000 and a
			// valorbillete of 8000 gives 7000, which counts as correct.
			switch (nombrecarro){
			case "Carro1(Clone)":
				if (dinerocarro - valorbillete == 7000) {
					Correcto();
				} else {
					Incorrecto();
				}//else
				break;
			case "Carro7(Clone)":
				if (dinerocarro - valorbillete == 7000) {
					Correcto();
				} else {
					Incorrecto();
				}//else
				break;
			case "Carro3(Clone)":
				if (dinerocarro - valorbillete == 12000) {
					Correcto();
				} else {
					Incorrecto();
				}//else
				break;
			case "Carro2(Clone)":
				if (dinerocarro - valorbillete == 3000) {
					Correcto();
				} else {
					Incorrecto();
				}//else
				break;
			case "Carro4(Clone)":
				if (dinerocarro - valorbillete == 3000) {
					Correcto();
				} else {
					Incorrecto();
				}//else
				break;
			case "Carro5(Clone)":
				if (dinerocarro - valorbillete == 3000) {
					Correcto();
				} else {
					Incorrecto();
				}//else
				break;
			case "Carro6(Clone)":
				if (dinerocarro - valorbillete == 3000) {
					Correcto();
				} else {
					Incorrecto();
				}//else
				break;
			case "Carro8(Clone)":
				if (dinerocarro - valorbillete == 3000) {
					Correcto();
				} else {
					Incorrecto();
				}//else
				break;
			case "Carro9(Clone)":
				if (dinerocarro - valorbillete == 3000) {
					Correcto();
				} else {
					Incorrecto();
				}//else
				break;
			}//switch
		}//if
	}//update

	void Correcto(){
		NotificationCenter.DefaultCenter().PostNotification(this,"abrir", _nombrePeaje);
		NotificationCenter.DefaultCenter().PostNotification(this,"IncrementarPuntos", 10);
	}//Correcto

	void Incorrecto(){
		NotificationCenter.DefaultCenter().PostNotification(this,"Incorrectas",1);
		perdioX.SetActive(true);
		deteneranimaX = false;
		NotificationCenter.DefaultCenter().PostNotification(this,"IncrementarPuntos", -10);
	}//Incorrecto

	void OnTriggerEnter2D(Collider2D other){
		if(other.tag == "Player"){//if contacto otbjeto
			dineroDelCarro=other.GetComponent<MovercPeaje>();
			nombrecarro=other.name;
			dinerocarro = dineroDelCarro.dineroparapagar;
			_nombrePeaje = dineroDelCarro.nombrePeaje;
			cpb=false;
		}//if
    }//OnTriggerEnter2D

	void OnTriggerExit2D(Collider2D col) {
		if (col.tag == "Player") {
			cpb=true;
		}
	}	


}//DevueltasPeaje
