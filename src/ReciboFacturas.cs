/*
 * Changes sprites on the PrecioItems renderers when an "ActivapreciosFactura" notification
 * arrives. The slot and the sprite come from a fixed table keyed by
 * CtrlGeneralcomidasrapidas.SeleccionNivel and the notification's integer data. Data values 50 and
 * 51 drive the Animator instead, starting and ending the invoice animation flags.
 */
using UnityEngine;

public class ReciboFacturas : MonoBehaviour {

	/// <summary>
	/// Level 13 writes slot 4, so this array needs at least five entries, each with a
	/// SpriteRenderer. SpritePrecioItems needs at least 24 sprites, because level 9 reads index 23.
	/// </summary>
	public GameObject[] PrecioItems;
	public Sprite[] SpritePrecioItems;
	
	private Animator animator;
	
	// Use this for initialization
	void Awake(){
		// The Animator is cached here, before Start registers the observer, so the handler can use
		// it on any notification.
		animator = GetComponent<Animator>();
	}
	
	void Start () {
		
		// ActivapreciosFactura below is the handler for notifications posted under this name.
		NotificationCenter.DefaultCenter().AddObserver(this,"ActivapreciosFactura");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void ActivapreciosFactura(Notification notification){
		// The data must be a boxed int, or this unboxing cast throws before any sprite or
		// animation change.
		int coap5 = (int) notification.data;
		
		// Levels 0–1 accept data 1–2 over slots 0–1, and levels 2–7 accept 1–3 over slots 0–2.
		// Levels 8–12 accept 1–4 over slots 0–3, and level 13 accepts 1–5 over slots 0–4. Any
		// other level, or a data value outside a level's range, changes no sprite. For example, at
		// level 2, data 1 puts SpritePrecioItems[13] into slot 2, and data 2 puts [20] into slot
		// 0.
		switch(CtrlGeneralcomidasrapidas.SeleccionNivel){
			case 0:
				// Each notification fills exactly one slot, so a full set of prices comes from
				// successive notifications. Sprites set earlier stay in place.
				if(coap5 == 1){
					PrecioItems[0].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[12];
				}
				if(coap5 == 2){
					PrecioItems[1].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[20];
				}
			break;
			case 1:
				if(coap5 == 1){
					PrecioItems[0].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[8];
				}
				if(coap5 == 2){
					PrecioItems[1].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[10];
				}
			break;
			case 2:
				if(coap5 == 1){
					PrecioItems[2].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[13];
				}
				if(coap5 == 2){
					PrecioItems[0].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[20];
				}
				if(coap5 == 3){
					PrecioItems[1].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[18];
				}
			break;
			case 3:
				if(coap5 == 1){
					PrecioItems[0].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[11];
				}
				if(coap5 == 2){
					PrecioItems[2].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[18];
				}
				if(coap5 == 3){
					PrecioItems[1].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[15];
				}
			break;
			case 4:
				if(coap5 == 1){
					PrecioItems[2].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[10];
				}
				if(coap5 == 2){
					PrecioItems[0].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[20];
				}
				if(coap5 == 3){
					PrecioItems[1].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[8];
				}
			break;
			case 5:
				if(coap5 == 1){
					PrecioItems[2].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[11];
				}
				if(coap5 == 2){
					PrecioItems[1].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[5];
				}
				if(coap5 == 3){
					PrecioItems[0].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[9];
				}
			break;
			case 6:
				if(coap5 == 1){
					PrecioItems[1].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[8];
				}
				if(coap5 == 2){
					PrecioItems[2].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[15];
				}
				if(coap5 == 3){
					PrecioItems[0].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[9];
				}
			break;
			case 7:
				if(coap5 == 1){
					PrecioItems[1].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[2];
				}
				if(coap5 == 2){
					PrecioItems[2].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[7];
				}
				if(coap5 == 3){
					PrecioItems[0].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[3];
				}
			break;
			case 8:
				if(coap5 == 1){
					PrecioItems[0].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[9];
				}
				if(coap5 == 2){
					// From level 8 on, a fourth slot, index 3, is used. The order in which data
					// values map to slots differs from level to level.
					PrecioItems[3].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[6];
				}
				if(coap5 == 3){
					PrecioItems[1].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[1];
				}
				if(coap5 == 4){
					PrecioItems[2].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[19];						
				}
			break;
			case 9:
				if(coap5 == 1){
					PrecioItems[0].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[23];
				}
				if(coap5 == 2){
					PrecioItems[2].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[19];
				}
				if(coap5 == 3){
					PrecioItems[3].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[14];
				}
				if(coap5 == 4){
					PrecioItems[1].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[16];
				}
			break;
			case 10:
				if(coap5 == 1){
					PrecioItems[1].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[13];
				}
				if(coap5 == 2){
					PrecioItems[2].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[20];
				}
				if(coap5 == 3){
					PrecioItems[3].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[22];
				}
				if(coap5 == 4){
					PrecioItems[0].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[17];
				}
			break;
			case 11:
				if(coap5 == 1){
					PrecioItems[0].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[19];
				}
				if(coap5 == 2){
					PrecioItems[1].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[21];
				}
				if(coap5 == 3){
					PrecioItems[2].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[10];
				}
				if(coap5 == 4){
					PrecioItems[3].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[14];
				}
			break;
			case 12:
				if(coap5 == 1){
					PrecioItems[1].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[11];
				}
				if(coap5 == 2){
					PrecioItems[2].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[15];
				}
				if(coap5 == 3){
					PrecioItems[0].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[2];
				}
				if(coap5 == 4){
					PrecioItems[3].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[16];
				}
			break;
			case 13:
				if(coap5 == 1){
					// Level 13 is the only case that uses slot 4. It fills the slots in reverse,
					// so data 1 goes to slot 4 and data 5 goes to slot 0.
					PrecioItems[4].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[5];
				}
				if(coap5 == 2){
					PrecioItems[3].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[4];
				}
				if(coap5 == 3){
					PrecioItems[2].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[1];
				}
				if(coap5 == 4){
					PrecioItems[1].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[21];
				}
				if(coap5 == 5){
					PrecioItems[0].gameObject.GetComponent<SpriteRenderer>().sprite = SpritePrecioItems[19];
				}
			break;
		}
		
		// These checks run after the switch whatever the level. Since 50 and 51 match no case's
		// data values, they change only the animation.
		if(coap5 == 50){
			animator.SetBool("IniciAnimFactura",true);
		}
		
		if(coap5 == 51){
			// IniciAnimFactura is cleared together with setting FinAnimFactura, so both flags are
			// not left true at once. A later 50 sets the start flag again, while FinAnimFactura
			// stays true.
			animator.SetBool("FinAnimFactura",true);
			animator.SetBool("IniciAnimFactura",false);
		}
	}
}
