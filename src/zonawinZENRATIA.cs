/*
 * Handles the goal zone. When a ball or sheep with a known tag enters, it moves that object onto X
 * at a fixed depth and turns off its collider and zonaganar1's collider. It also hides carga and
 * posts IncrementarPuntos, sound and stopaudiosheep with data 1. bola1 alone also hides
 * circuloanim.
 */
using UnityEngine;

public class zonawinZENRATIA : MonoBehaviour
{

	public GameObject player2;
	public GameObject player;

	public GameObject circulo;
	/// <summary>
	/// Hidden at Start, and hidden again on every trigger entry whatever the tag.
	/// </summary>
	public GameObject carga;

	//Contador para saber cuantas ovejas llegan a ganar
	private int counter;
	
	//Controla cuando colisionan un objeto con ganar, hace que sea falso
	public GameObject zonaganar1;

	//Saber donde coloca la oveja
	public GameObject X;

	/// <summary>
	/// Hidden only when bola1 arrives.
	/// </summary>
	public GameObject circuloanim;
	void Start ()
	{
	
		carga.SetActive (false);
	}
	
	void Update ()
	{
		
	}


		void OnTriggerEnter2D (Collider2D other)
		{

				// Runs for any entering collider, tagged or not, before the tag checks.
				carga.SetActive (false);
				// An object has one tag, so at most one of these blocks runs per entry.
				if (other.gameObject.tag == "bola1") {
					
						// Example: with X at (4, 2, 0) the object ends at (4, 2, -2.5). position
						// returns a copy, so z is changed by assigning a new Vector3 rather than
						// by setting position.z.
						other.transform.position = X.transform.position;
						other.transform.position = new Vector3 (other.transform.position.x, other.transform.position.y, -2.5f);
						// counter goes up once per accepted arrival.
						counter = counter + 1;
						// With its collider off, the same object cannot enter again and be counted
						// twice. Turning off zonaganar1's collider also stops trigger events from
						// that object until something turns it back on.
						other.collider2D.enabled = false;
						zonaganar1.collider2D.enabled = false;
						circuloanim.SetActive (false);
						carga.SetActive (false);
						// Notification names must match observer method names exactly. "sound" is
						// received by soundcorrectGG and "stopaudiosheep" by soundsheepZENRATIA, and
						// both ignore the data 1.
						NotificationCenter.DefaultCenter().PostNotification (this, "IncrementarPuntos", 1);
						// These three posts run in this order for every accepted tag.
						NotificationCenter.DefaultCenter().PostNotification (this, "sound", 1);
						NotificationCenter.DefaultCenter().PostNotification (this, "stopaudiosheep", 1);
				}
			
			
			// Same steps as bola1, except that circuloanim stays visible.
			if (other.gameObject.tag == "bola2") {
				other.transform.position = X.transform.position;
				other.transform.position = new Vector3 (other.transform.position.x, other.transform.position.y, -2.5f);
				counter = counter + 1;
				other.collider2D.enabled = false;
				zonaganar1.collider2D.enabled = false;
				carga.SetActive (false);
				NotificationCenter.DefaultCenter().PostNotification (this, "IncrementarPuntos", 1);
				NotificationCenter.DefaultCenter().PostNotification (this, "sound", 1);
				NotificationCenter.DefaultCenter().PostNotification (this, "stopaudiosheep", 1);
			}
			
			
			// Repeats the bola2 steps for bola3.
			if (other.gameObject.tag == "bola3") {
				other.transform.position = X.transform.position;
				other.transform.position = new Vector3 (other.transform.position.x, other.transform.position.y, -2.5f);
				counter = counter + 1;
				other.collider2D.enabled = false;
				zonaganar1.collider2D.enabled = false;
				carga.SetActive (false);
				NotificationCenter.DefaultCenter().PostNotification (this, "IncrementarPuntos", 1);
				NotificationCenter.DefaultCenter().PostNotification (this, "sound", 1);
				NotificationCenter.DefaultCenter().PostNotification (this, "stopaudiosheep", 1);
			}
			
			// The oveja4 to oveja7 blocks repeat the bola2 steps. A new sheep tag needs its own
			// block here and in colliderZENRATIA.
			if (other.gameObject.tag == "oveja4") {
				other.transform.position = X.transform.position;
				other.transform.position = new Vector3 (other.transform.position.x, other.transform.position.y, -2.5f);
				counter = counter + 1;
				other.collider2D.enabled = false;
				zonaganar1.collider2D.enabled = false;
				carga.SetActive (false);
				NotificationCenter.DefaultCenter().PostNotification (this, "IncrementarPuntos", 1);
				NotificationCenter.DefaultCenter().PostNotification (this, "sound", 1);
				NotificationCenter.DefaultCenter().PostNotification (this, "stopaudiosheep", 1);
			}
			
			
			if (other.gameObject.tag == "oveja5") {
				other.transform.position = X.transform.position;
				other.transform.position = new Vector3 (other.transform.position.x, other.transform.position.y, -2.5f);
				counter = counter + 1;
				other.collider2D.enabled = false;
				zonaganar1.collider2D.enabled = false;
				carga.SetActive (false);
				NotificationCenter.DefaultCenter().PostNotification (this, "IncrementarPuntos", 1);
				NotificationCenter.DefaultCenter().PostNotification (this, "sound", 1);
				NotificationCenter.DefaultCenter().PostNotification (this, "stopaudiosheep", 1);
			}
			
			
			if (other.gameObject.tag == "oveja6") {
				other.transform.position = X.transform.position;
				other.transform.position = new Vector3 (other.transform.position.x, other.transform.position.y, -2.5f);
				counter = counter + 1;
				other.collider2D.enabled = false;
				zonaganar1.collider2D.enabled = false;
				carga.SetActive (false);
				NotificationCenter.DefaultCenter().PostNotification (this, "IncrementarPuntos", 1);
				NotificationCenter.DefaultCenter().PostNotification (this, "sound", 1);
				NotificationCenter.DefaultCenter().PostNotification (this, "stopaudiosheep", 1);
			}
			
			
			// Last tag block. Tags not listed here fall through with only carga hidden.
			if (other.gameObject.tag == "oveja7") {
				other.transform.position = X.transform.position;
				other.transform.position = new Vector3 (other.transform.position.x, other.transform.position.y, -2.5f);
				counter = counter + 1;
				other.collider2D.enabled = false;
				zonaganar1.collider2D.enabled = false;
				carga.SetActive (false);
				NotificationCenter.DefaultCenter().PostNotification (this, "IncrementarPuntos", 1);
				NotificationCenter.DefaultCenter().PostNotification (this, "sound", 1);
				NotificationCenter.DefaultCenter().PostNotification (this, "stopaudiosheep", 1);
			}
		
		}

	void cerrarcorral()
	{
	
	}

	
	
	

}
