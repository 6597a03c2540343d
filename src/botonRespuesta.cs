/*
 * Answer button inside a question block: a click compares its NumeroBoton with the block's correct
 * index, updates the shared score and speed on success, and posts a game event either way.
 */
using UnityEngine;
public class botonRespuesta : MonoBehaviour {
	
	private bloquePregunta pBlock;
	public int NumeroBoton;
	/// <summary>
	/// Static, so all buttons share one running score; every button's Start resets it to 0.
	/// </summary>
	public static int Puntaje ;
	public TextMesh Textpuntaje ;
    // sound pildorita
    public AudioClip[] sonidos;

	void Start () {	
		pBlock= GetComponentInParent<bloquePregunta>();			
		Puntaje = 0;
	}
	
	void Update () {	
	}
	
	void OnMouseUp()
	{
		print("HACEMOS CLICK");
		if(pBlock.getAnswer()==NumeroBoton)
		{
			print("RESPONDISTE BIEEEEEN");
			Puntaje += 10;
			pBlock.setvelocidad(0.05f);
			pBlock.setcomoRespondio(true, Puntaje);
            //notificacion CG
			NotificationCenter.DefaultCenter().PostNotification(this ,"eventosDelJuego", Notificaciones.eventosDelJuego.AcabaDeResponder_CORRECTAMENTE);
		}
		else
		{
			print("RESPONDISTE MALLLLLLLLL");
			pBlock.setcomoRespondio(false, 0);
            //notificacion CG
            NotificationCenter.DefaultCenter().PostNotification(this, "eventosDelJuego", Notificaciones.eventosDelJuego.AcabaDeResponder_INCORRECTO);
		}
	}
	
	public void mostrarMenuPuntaje(  )
	{
    }
}
