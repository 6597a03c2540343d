using UnityEngine;

public class Time6ZENRATIA : MonoBehaviour {

	public TextMesh tiempo;
	

	/// <summary>
	/// 234 seconds per stage; each threshold reached in PuntajeZENRATIA resets it.
	/// </summary>
	float seg2 = 234;
	bool varbool = true;
	bool iniciartiempo = true;
	// Use this for initialization
	void Start () {
		seg2 = 234;
		NotificationCenter.DefaultCenter().AddObserver(this, "reiniciartiempo6");
	}
	
	// Update is called once per frame
	void Update () {

		if (iniciartiempo) {
			seg2 -= Time.deltaTime;

			ActualizarTiempo ();
		}

		// varbool makes the life loss happen once at the 1 second mark, not on every frame after
		// it.
		if (seg2 <= 1 && varbool == true) {
			
			vidas.vida = 0;
			varbool = false;
			
		}
	}

	void ActualizarTiempo(){
		int tiempo6 = (int)seg2;
		tiempo.text = "" + tiempo6;
	}

	void reiniciartiempo6(Notification notificacion){

		int pts = ((int)notificacion.data);
		// Data 1 restarts the countdown; data 2 zeroes and stops it.
		if (pts == 1) {
			seg2 = 234;
			iniciartiempo = true;
			varbool = true;
		}
			if (pts == 2) {

			seg2 = 0;
				ActualizarTiempo ();
			iniciartiempo = false;
			}
	}
}
