/*
 * Runs one clickable meat piece on its own clock: seg2 grows each frame by deltaTime times the
 * shared Tiemporeloj.vel, and the first two clicks are judged by the window seg2 is in and by the
 * fraction set through cargarFraccion. Results go out through NotificationCenter as
 * IncrementarPuntos (scored by PuntajeCarnes), relojExternoReiniciar and generarExterno. The last
 * two carry NombreReloj, so CtrlGeneradoresCarnes can restart that clock or spawn a replacement.
 * Click handlers arm one-shot countdowns in Update through bool flags, and those countdowns then
 * drive the animators, the lives in vidasCarnes and destruction.
 */
using UnityEngine;

public class Controladorcarne : MonoBehaviour {

    //animaciones
    private Transform carne;
	private Animator animatorQ;
    private Animator animator;
	private Animator animator1;
	private Animator animator2;
	private Animator animator3;
	private Animator animator4;

	public GameObject animaquemada;
    public GameObject giro0;
    public GameObject giro1;
    public GameObject giro2;
    public GameObject giro3;
    public GameObject giro4;

	public GameObject fase0;
	public GameObject fase1;
	public GameObject fase2;
	public GameObject fase3;
	public GameObject fase4;
	
	private Animator animatorf0;	
	private Animator animatorf1;    
	private Animator animatorf2;    
	private Animator animatorf3;    
	private Animator animatorf4;

    //timer
    private bool CtimeAnima = true;
    private bool Cdestruir = true;

    //contadores
    private bool iniciar;
	/// <summary>
	/// Scaled seconds since spawn or since a click handler last zeroed it; every click window and
	/// the burn window 64 to 68 are read from it.
	/// </summary>
	private float seg2 = 0;
	private float seg3 = 1;
	private float seg4 = 1;
	private float seg5 = 1;
    private float seg2fases = 1;
    private float segundos = 1;
    //fases bool
    private bool boolfases = true;
    private bool boolfases1 = true;
    private bool boolfases2 = true;
    private bool boolfases3 = true;
    private bool boolfases4 = true;
    

    //fraccion
    public static int Fraccion;
    /// <summary>
    /// Expected fraction, 1 to 4; the click windows compare against this field, not against the
    /// static Fraccion.
    /// </summary>
    public int Fraccionletrero;

    //clicks
    public int verificarclick;

    //reloj
    private string NombreReloj;

    //vidas
    private bool descontandovidas = true;
    public static bool AnimaChef = true;

    //audios
    public AudioClip[] clips;

    
/// <summary>
/// Awake runs during Instantiate, before the generator calls cargarFraccion, so only animators are
/// cached here; the phase and burn animators take the speed vel has right now, while the giro
/// animators keep their own.
/// </summary>
void Awake (){

        //fases animaciones

        animatorf0 = fase0.GetComponent<Animator>();
        animatorf1 = fase1.GetComponent<Animator>();
        animatorf2 = fase2.GetComponent<Animator>();
        animatorf3 = fase3.GetComponent<Animator>();
        animatorf4 = fase4.GetComponent<Animator>();

		animatorQ = animaquemada.GetComponent<Animator> ();
        animator = giro0.GetComponent<Animator>();
        animator1 = giro1.GetComponent<Animator>();
        animator2 = giro2.GetComponent<Animator>();
        animator3 = giro3.GetComponent<Animator>();
        animator4 = giro4.GetComponent<Animator>();

        animatorf0.speed = Tiemporeloj.vel;
        animatorf1.speed = Tiemporeloj.vel;
        animatorf2.speed = Tiemporeloj.vel;
        animatorf3.speed = Tiemporeloj.vel;
        animatorf4.speed = Tiemporeloj.vel;
		animatorQ.speed = Tiemporeloj.vel;
    }

/// <summary>
/// Start runs later, before the first Update, so these resets keep NombreReloj and Fraccionletrero
/// but set the static Fraccion back to 0.
/// </summary>
void Start(){

        iniciar = false;

        //timer
        CtimeAnima = true;
        Cdestruir = true;

        //contadores

        seg2 = 0;
        seg3 = 1;
        seg4 = 1;
        seg5 = 1;

        seg2fases = 1;
        segundos = 1;

        // Restores normal time, which vidasCarnes sets to 0 when the last life is lost.
        Time.timeScale = 1;

        // Static: each new piece puts the speed back to 1 for all readers, and PuntajeCarnes
        // raises it again on its next Update once the score is 180 or more.
        Tiemporeloj.vel = 1;

        //fraccion

        Fraccion = 0;

        //clicks

        verificarclick = 0;

        //fases bool

        boolfases = true;

        boolfases1 = true;

        boolfases2 = true;

        boolfases3 = true;

        boolfases4 = true;
        
        descontandovidas = true;

        if (verificarclick == 1){
            GetComponent<AudioSource>().clip = clips[2];
            GetComponent<AudioSource>().Play();
        }

        verificarclick = 0;
    }

void Update(){

        if (!iniciar){
		// The increment sits inside the test, so seg2 advances every frame; at vel 2 and 60 fps it
		// gains about 0.033 per frame and reaches 64 after 32 real seconds.
		if(((seg2 += Time.deltaTime * Tiemporeloj.vel)>=64 && seg2<=68)){ 

                animatorf0.SetBool("f0",true);
                animatorf1.SetBool("f1",true);
                animatorf2.SetBool("f2",true);
                animatorf3.SetBool("f3",true);
                animatorf4.SetBool("f4",true);

				animatorQ.SetBool("Quemad",false);

        // seg3 only drops inside the burn window, so one scaled second later, near seg2 65, the
        // piece burns: minus 5 points, a whole life taken directly rather than through menosvidas,
        // and a replacement request.
        if ((seg3 -= Time.deltaTime*Tiemporeloj.vel)<=0) {

                    seg3 = 1;

                    NotificationCenter.DefaultCenter ().PostNotification (
                              this,
                              "IncrementarPuntos",
                              -5);


                    NotificationCenter.DefaultCenter().PostNotification (
                              this,
                              "generarExterno",
                              NombreReloj);

                    vidasCarnes.vida --;
                    Destroy(gameObject);
                }
}
}

        // Armed by ganando and perdiendo; after 1 unscaled second all gira and sube flags and the
        // burn rise flag are set together.
        if (CtimeAnima == false){
            segundos -= Time.deltaTime;

            if (segundos <= 0){
                CtimeAnima = true;
                animator.SetBool("gira0", true);
                animator1.SetBool("gira1", true);
                animator2.SetBool("gira2", true);
                animator3.SetBool("gira3", true);
                animator4.SetBool("gira4", true);
                animator.SetBool("sube0", true);
                animator1.SetBool("sube1", true);
                animator2.SetBool("sube2", true);
                animator3.SetBool("sube3", true);
                animator4.SetBool("sube4", true);
				animatorQ.SetBool("subequemada",true);

				segundos = 1;
            }
        }

        // The five phase blocks share seg2fases, so it drains once per false flag each frame: one
        // flag clears after 0.8 seconds (1 down to 0.2), two false flags bring the first clear at
        // about 0.4 seconds, and each clear resets the timer to 1.
        if (boolfases == false) {
            seg2fases -= Time.deltaTime;

            if (seg2fases <= 0.2f) {
                animatorf0.SetBool("f0", false);
                seg2fases = 1;
                boolfases = true;
            }
        }

        if (boolfases1 == false) {
            seg2fases -= Time.deltaTime;

            if (seg2fases <= 0.2f) {
                animatorf1.SetBool("f1", false);
                seg2fases = 1;
                boolfases1 = true;
            }
        }

        if (boolfases2 == false) {
            seg2fases -= Time.deltaTime;

            if (seg2fases <= 0.2f) {
                animatorf2.SetBool("f2", false);
                seg2fases = 1;
                boolfases2 = true;
            }
        }

        if (boolfases3 == false) {
            seg2fases -= Time.deltaTime;

            if (seg2fases <= 0.2f) {
                animatorf3.SetBool("f3", false);
                seg2fases = 1;
                boolfases3 = true;
            }
        }

        if (boolfases4 == false) {
            seg2fases -= Time.deltaTime;

            if (seg2fases <= 0.2f) {
                animatorf4.SetBool("f4", false);
                seg2fases = 1;
                boolfases4 = true;
            }
        }
		
        // Armed by asignar2click or a win branch; after 1 unscaled second it requests a
        // replacement and destroys the piece, so seg4 needs no reset.
        if (Cdestruir == false){
            seg4 -= Time.deltaTime;

            if (seg4 <= 0){
                Cdestruir = true;

                NotificationCenter.DefaultCenter().PostNotification (
                              this,
                              "generarExterno",
                              NombreReloj);

                Destroy(gameObject);
                
            }
        }

        // Runs once per mistake, and menosvidas is static, so mistakes on all pieces add up: from
        // 4 it goes 3, 2, 1, the fourth mistake makes it 0, vida drops by one and the counter
        // returns to 4.
        if (descontandovidas == false) {
            vidasCarnes.menosvidas--;
            if (vidasCarnes.menosvidas <=0) {
                vidasCarnes.vida--;
                vidasCarnes.menosvidas = 4;
            }
            descontandovidas = true;
        }

        sonido3();
    }

/// <summary>
/// The first click goes to primerclick and the second to segundoclick; a third requests a
/// replacement, plays clips[1] and destroys the piece without changing points or lives.
/// </summary>
void OnMouseDown () {

        verificarclick++;

switch(verificarclick){

case 1:

                primerclick ();

                break;

case 2:

                segundoclick();

                break;

case 3:

                Debug.Log("ERROR");

                NotificationCenter.DefaultCenter().PostNotification (
                              this,
                              "generarExterno",
                              NombreReloj);


                GetComponent<AudioSource>().clip = clips[1];
                GetComponent<AudioSource>().Play();

                Destroy(gameObject);

                break;

default:
        print("Incorrecto ");
            break;
}
}

/// <summary>
/// Windows on seg2: 0 to 12.9 is early and loses; 13-17.9, 28-32.9, 43-47.9 and 58-62.9 are
/// fraction windows 1 to 4, won only when Fraccionletrero equals the window number; 18-27.9,
/// 33-42.9 and 48-57.9 lose. Each handler zeroes seg2 first, so no later test can match in the same
/// call. Values between windows, such as 12.95, or above 62.9 match nothing. Example:
/// Fraccionletrero 2 wins at seg2 30 and loses at 15.
/// </summary>
void primerclick () {

        //PRIMERA FRACCION
        if (seg2 >= 0 && seg2<=12.9) {
            perdiendo();
            animator.SetBool ("gira0",false);
            animatorf0.SetBool ("f0",true);
            boolfases = false;
        }

        if (Fraccionletrero == 1 && seg2 >= 13 && seg2 <= 17.9){
			ganando();
            animator1.SetBool ("gira1",false);
            animatorf0.SetBool ("f0",true);
            boolfases1 = false;
            // ganando has just set the static AnimaChef false, so this runs on every win, taking
            // one frame of deltaTime off seg5; Cdestruir is armed only once seg5 is at or below
            // zero.
            if (AnimaChef == false) {
                seg5 -= Time.deltaTime;
                animator1.SetBool ("sube1",false);
                
                if (seg5 <=0) {
                    Cdestruir = false;
                    seg5 = 1;
                }
            }
        } else if (Fraccionletrero != 1 && seg2 >= 13 && seg2 <= 17.9){
            perdiendo();
            animator.SetBool ("gira0",false);
            animatorf0.SetBool ("f0",true);
            boolfases1 = false;
        }
        //NO PASA EN 5 SEGUNDOS
        if (seg2 >= 18 && seg2 <= 27.9){ 
            perdiendo();
            animator1.SetBool ("gira1",false);
            animatorf0.SetBool ("f0",true);
            boolfases1 = false;
        }

        //SEGUNDA FRACCION
		if (Fraccionletrero == 2 && seg2 >= 28 && seg2 <= 32.9){
            ganando();
            animator2.SetBool ("gira2",false);
            animatorf0.SetBool ("f0",true);
            boolfases2 = false;
            CtimeAnima = false;
            if (AnimaChef == false) {
                seg5 -= Time.deltaTime;
                animator2.SetBool ("sube2",false);

                if (seg5 <=0) {
                    Cdestruir = false;
                    seg5 = 1;
                }
            }
        } else if (Fraccionletrero != 2 && seg2 >= 28 && seg2 <= 32.9){
            perdiendo();
            animator1.SetBool ("gira1",false);
            animatorf0.SetBool ("f0",true);
            boolfases2 = false;
        } 
        //NO PASA EN 5 SEGUNDOS
        if (seg2 >= 33 && seg2 <= 42.9){ 
            perdiendo();
            animator2.SetBool ("gira2",false);
            animatorf0.SetBool ("f0",true);
            boolfases2 = false;
        }

        
        //TERCERA FRACCION
        if (Fraccionletrero == 3 && seg2 >= 43 && seg2 <= 47.9){
            ganando();
            animator3.SetBool ("gira3",false);
            animatorf0.SetBool ("f0",true);
            boolfases3 = false;
            CtimeAnima = false;
            if (AnimaChef == false) {
                seg5 -= Time.deltaTime;
                animator3.SetBool ("sube3",false);
                
                if (seg5 <=0) {
                    Cdestruir = false;
                    seg5 = 1;
                }
            }
        }if (Fraccionletrero != 3 && seg2 >= 43 && seg2 <= 47.9){
            perdiendo();
            animator2.SetBool ("gira2",false);
            animatorf0.SetBool ("f0",true);
            boolfases3 = false;
        } 
        //NO PASA EN 5 SEGUNDOS
        if (seg2 >= 48 && seg2 <= 57.9){ 
            perdiendo();
            animator3.SetBool ("gira3",false);
            animatorf0.SetBool ("f0",true);
            boolfases3 = false;
        }

        
        
        //CUARTA FRACCION
		if (Fraccionletrero == 4 && seg2 >= 58 && seg2 <= 62.9){
            ganando();
            animator4.SetBool ("gira4",false);
            animatorf0.SetBool ("f0",true);
            boolfases4 = false;
            CtimeAnima = false;
            if (AnimaChef == false) {
                seg5 -= Time.deltaTime;
                animator4.SetBool ("sube4",false);

                if (seg5 <=0) {
                    Cdestruir = false;
                    seg5 = 1;
                }
            }
        } else if (Fraccionletrero != 4 && seg2 >= 58 && seg2 <= 62.9){
            perdiendo();
            animator3.SetBool ("gira3",false);
            animatorf0.SetBool ("f0",true);
            boolfases4 = false;
        } 
}

/// <summary>
/// Zeroes seg2 so the second click is timed from here, plays clips[0], posts +10, which
/// PuntajeCarnes counts as a hit since it is above 1, and asks for the clock named by NombreReloj
/// to restart.
/// </summary>
void ganando () {
	    seg2 = 0;

        //AQUI LE PASAMOS LOS 10 PUNTOS AL MANAGER//
        GetComponent<AudioSource>().clip = clips[0];
        GetComponent<AudioSource>().Play();
        
        AnimaChef=false;

        CtimeAnima = false;
        NotificationCenter.DefaultCenter ().PostNotification (
                              this,
                              "IncrementarPuntos",
                              10);

        NotificationCenter.DefaultCenter().PostNotification (
            this,
            "relojExternoReiniciar",
            NombreReloj);
        
}

/// <summary>
/// Same reset as ganando with clips[1] and -5, and it clears descontandovidas so Update takes one
/// step off menosvidas.
/// </summary>
void perdiendo () {
		seg2 = 0;
        GetComponent<AudioSource>().clip = clips[1];
        GetComponent<AudioSource>().Play();
        CtimeAnima = false;
        AnimaChef=false;
        descontandovidas = false;

        NotificationCenter.DefaultCenter().PostNotification (
                              this,
                              "IncrementarPuntos",
                              -5);

        NotificationCenter.DefaultCenter().PostNotification (
            this,
            "relojExternoReiniciar",
            NombreReloj);

    }

/// <summary>
/// Same windows as primerclick, timed from seg2's last reset, plus a last losing span 63 to 63.9;
/// fraction window N with Fraccionletrero N scores 10, any other match scores -5 and counts a
/// mistake. asignar2click zeroes seg2, so at most one branch runs.
/// </summary>
void segundoclick () {

        if (seg2 >= 0 && seg2<=12.9) {
            descontandovidas = false;
            asignar2click(-5, 1);
            animator.SetBool ("sube0",false);
        }

        else if (Fraccionletrero == 1 && seg2 >= 13 && seg2 <= 17.9){
            asignar2click(10,0);
            animatorf1.SetBool("f1", true);
            animator1.SetBool ("sube1",false);
        } if (Fraccionletrero != 1 && seg2 >= 13 && seg2 <= 17.9) {
            descontandovidas = false;
            asignar2click(-5,1);
            animator1.SetBool ("sube1",false);
        }
        //NO PASA EN 5 SEGUNDOS
        if (seg2 >= 18 && seg2 <= 27.9){ 
            descontandovidas = false;
            asignar2click(-5,1);
            animator1.SetBool ("sube1",false);
        }

        else if (Fraccionletrero == 2 && seg2 >= 28 && seg2 <= 32.9){
            asignar2click(10, 0);
            animatorf2.SetBool("f2", true);
            animator2.SetBool ("sube2",false);
        }if (Fraccionletrero != 2 && seg2 >= 28 && seg2 <= 32.9){
            descontandovidas = false;
            asignar2click(-5,1);
            animator2.SetBool ("sube2",false);
        }
        //NO PASA EN 5 SEGUNDOS
        if (seg2 >= 33 && seg2 <= 42.9){ 
            descontandovidas = false;
            asignar2click(-5,1);
            animator2.SetBool ("sube2",false);
        }

        if (Fraccionletrero == 3 && seg2 >= 43 && seg2 <= 47.9){
            asignar2click(10, 0);
            animatorf3.SetBool("f3", true);
            animator3.SetBool ("sube3",false);
        } if (Fraccionletrero != 3 && seg2 >= 43 && seg2 <= 47.9){
            descontandovidas = false;
            asignar2click(-5,1);
            animator3.SetBool ("sube3",false);
        }
        //NO PASA EN 5 SEGUNDOS
        if (seg2 >= 48 && seg2 <= 57.9){ 
            descontandovidas = false;
            asignar2click(-5,1);
            animator3.SetBool ("sube3",false);
        }

        else if (Fraccionletrero == 4 && seg2 >= 58 && seg2 <= 62.9){
            asignar2click(10, 0);
            animatorf4.SetBool("f4", true);
            animator4.SetBool ("sube4",false);
        } if (Fraccionletrero != 4 && seg2 >= 58 && seg2 <= 62.9){
            descontandovidas = false;
            asignar2click(-5,1);
            animator4.SetBool ("sube4",false);
        }
        //NO PASA EN 5 SEGUNDOS
        if (seg2 >= 63 && seg2 <= 63.9){ 
            descontandovidas = false;
            asignar2click(-5,1);
            animator4.SetBool ("sube4",false);
        }
}

/// <summary>
/// paudio picks the clip, 0 for a hit and 1 for a miss; Cdestruir schedules replacement and removal
/// 1 second later. Unlike the first-click handlers, no relojExternoReiniciar is posted.
/// </summary>
void asignar2click (int puntos, int paudio) {
        GetComponent<AudioSource>().clip = clips[paudio];
        GetComponent<AudioSource>().Play();

        seg2 = 0;
        Cdestruir = false;
        AnimaChef=false;

        animatorf0.SetBool("f0", true);
        animatorf1.SetBool("f1", true);
        animatorf2.SetBool("f2", true);
        animatorf3.SetBool("f3", true);
        animatorf4.SetBool("f4", true);


        NotificationCenter.DefaultCenter ().PostNotification (
                              this,
                              "IncrementarPuntos",
                              puntos);
}

void sonido3 () {
        // Called every frame, so from seg2 66 on the clip is reassigned and restarted each frame.
        if (seg2 >= 66) {
            GetComponent<AudioSource>().clip = clips[3];
            GetComponent<AudioSource>().Play();
        } 
}

/// <summary>
/// The stored name goes out with every generarExterno and relojExternoReiniciar post;
/// CtrlGeneradoresCarnes matches it against reloj1 to reloj5.
/// </summary>
public void configuracionReloj (string nombreReloj){
        NombreReloj = nombreReloj;

}

/// <summary>
/// The static Fraccion is shared by all pieces and is set to 0 by any piece's Start, including this
/// one's, which runs afterwards; Fraccionletrero keeps the value for this piece.
/// </summary>
public void cargarFraccion(int Fraccionletrero) {
        Fraccion = Fraccionletrero;
        this.Fraccionletrero = Fraccionletrero;
    }


}
