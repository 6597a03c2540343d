/*
 * Drives a level-based box-filling game through two notifications. DesactivaLineacompletada counts
 * correct boxes per row, and CtrlCambioNivel advances the level. A 3 s opening countdown shows
 * level 1 and restarts the Tiemporeloj clock, and a 3 s pause after each level change does the
 * same and raises the saw animation. A completed row is hidden 0.3 s later and the saw 0.3 s after
 * that, and three rows hide the box holder. The game ends with the score menu and timeScale 0
 * either at level 4 or when the clock's indiceSlots reaches 60.
 */
using UnityEngine;

public class CtrlGeneralPotenciacion : MonoBehaviour {
    /// <summary>
    /// Correct-box counts for the three live rows, each running 0 to 4 until Desactivarlineas
    /// clears it.
    /// </summary>
    private int contlinea1;
    private int contlinea2;
    private int contlinea3;

    /// <summary>
    /// Slots 0-2 hold the live rows. CtrlCambioNivel copies the next level's rows into them from
    /// slots 3-5, 6-8 or 9-11, so the array needs at least 12 entries.
    /// </summary>
    public GameObject[] Lineas;
    public GameObject[] Losniveles;

    /// <summary>
    /// Rows completed in the current level. At 3 the box holder is hidden and the count restarts at
    /// 0.
    /// </summary>
    private int ContGeneral;

    private int Nivel;
    public GameObject Sostenercuadros;
    public GameObject imgnexlevel;
    public GameObject imgnivel1;
    public GameObject Elreloj;
    public GameObject MenuPuntaje;
    public GameObject pantallanegra;
    public GameObject AnimSierra;
    
    private bool iniciarconteo=true;
    /// <summary>
    /// Shared by the opening countdown and the between-level pause, and each of them resets it to 3
    /// when it finishes.
    /// </summary>
    private float seg=3f;
    private bool intermedioniveles=false;
    /// <summary>
    /// Lets the clock-timeout ending fire only once.
    /// </summary>
    private bool BoolReinicio;

    private Tiemporeloj relojScript;

	void Start () {
        Nivel=1;
        BoolReinicio=true;
        relojScript = Elreloj.GetComponent<Tiemporeloj>();
        relojScript.Habilitar(true);
        relojScript.Restaurar();
        
        // CuadroResultado posts the first notification with a row number, and PasardeNivel posts
        // the second with a level number.
        NotificationCenter.DefaultCenter().AddObserver(this, "DesactivaLineacompletada");
        NotificationCenter.DefaultCenter().AddObserver(this, "CtrlCambioNivel");
        
	}
	
	void Update () {

        if(iniciarconteo){
            seg-=Time.deltaTime;
            if(seg<=0){
                imgnivel1.SetActive(false);
                iniciarconteo=false;
                Losniveles[0].SetActive(true);
                seg=3f;

                relojScript.Habilitar(true);
                relojScript.Restaurar();
            }
        }
        if(intermedioniveles){
            seg-=Time.deltaTime;
            if(seg<=0){
            // Raises the saw 2 units, matching the two 1-unit drops made when rows 2 and 3 of the
            // previous level completed.
            AnimSierra.transform.position = new Vector3(AnimSierra.transform.position.x ,AnimSierra.transform.position.y + 2,AnimSierra.transform.position.z);    
                imgnexlevel.SetActive(false);
                seg=3f;
                intermedioniveles=false;

                relojScript.Habilitar(true);
                relojScript.Restaurar();
            }
        }

        // Timeout ending: once the clock's indiceSlots hits 60, show the score menu and freeze
        // time.
        if(relojScript.indiceSlots==60 && BoolReinicio==true){
            BoolReinicio=false;
            
            pantallanegra.SetActive(true);
            MenuPuntaje.SetActive(true);
            Time.timeScale=0;
        }
    }
    public void DesactivaLineacompletada( Notification notification ){
        
        // The data is the row number 1-3, and any other value changes no counter.
        int obj = (int)notification.data;
        switch (obj)
        {
            case 1:
            contlinea1=contlinea1+1;
                    break;
            case 2:
            contlinea2=contlinea2+1;
                    break;
            case 3:
            contlinea3=contlinea3+1;
                    break;
        }
        // Four correct boxes complete a row, counted on the box that completes it. The counter
        // stays at 4 until Desactivarlineas clears it 0.3 s later.
        if(obj==1 && contlinea1==4){
            Invoke("Desactivarlineas",.3f);
            AnimSierra.SetActive(true);
            ContGeneral=ContGeneral+1;
        }
        if(obj==2 && contlinea2==4){
            // Rows 2 and 3 each move the saw down 1 unit before showing it, while row 1 uses its
            // current position.
            AnimSierra.transform.position = new Vector3(AnimSierra.transform.position.x ,AnimSierra.transform.position.y-1,AnimSierra.transform.position.z);
            Invoke("Desactivarlineas",.3f);
            AnimSierra.SetActive(true);
            ContGeneral=ContGeneral+1;
        }
        if(obj==3 && contlinea3==4){
            AnimSierra.transform.position = new Vector3(AnimSierra.transform.position.x ,AnimSierra.transform.position.y-1,AnimSierra.transform.position.z);
            Invoke("Desactivarlineas",.3f);
            AnimSierra.SetActive(true);
            ContGeneral=ContGeneral+1;
        }

        // The next CtrlCambioNivel call shows the holder again.
        if(ContGeneral == 3){
            Sostenercuadros.SetActive(false);         
            ContGeneral=0;
        }

    }
    /// <summary>
    /// Levels 1-3 swap in the next level's objects and rows and start the pause; level 4 ends the
    /// game.
    /// </summary>
    public void CtrlCambioNivel( Notification notification ){
        int obj = (int)notification.data;
        Nivel=obj;
        
        if(Nivel==1){
            intermedioniveles=true;
            imgnexlevel.SetActive(true);

            Losniveles[0].SetActive(false);
            Losniveles[1].SetActive(true);
            
            // Overwrites the live row slots so that Desactivarlineas hides the new level's rows;
            // the previous references are no longer held here.
            Lineas[0] = Lineas[3];
            Lineas[1] = Lineas[4];
            Lineas[2] = Lineas[5];
            
            Sostenercuadros.SetActive(true);
        }
        if(Nivel==2){
            intermedioniveles=true;
            imgnexlevel.SetActive(true);
            
            Losniveles[1].SetActive(false);
            Losniveles[2].SetActive(true);

            Lineas[0] = Lineas[6];
            Lineas[1] = Lineas[7];
            Lineas[2] = Lineas[8];
            
            Sostenercuadros.SetActive(true);
        }

        if(Nivel==3){
            intermedioniveles=true;
            imgnexlevel.SetActive(true);
            
            Losniveles[2].SetActive(false);
            Losniveles[3].SetActive(true);
            
            Lineas[0] = Lineas[9];
            Lineas[1] = Lineas[10];
            Lineas[2] = Lineas[11];
            
            Sostenercuadros.SetActive(true);
        }
        
        if(Nivel==4){
            
            MenuPuntaje.SetActive(true);
            pantallanegra.SetActive(true);
            print("FIN DEL JUEGO");
            Time.timeScale=0;        
        }

        // The clock stays off until the between-level pause turns it back on. After level 4 no
        // pause runs, so it stays off.
        relojScript.Habilitar(false);
    }
    /// <summary>
    /// Clears every row sitting at 4, so if two rows finish within 0.3 s, the first call handles
    /// both.
    /// </summary>
    private void Desactivarlineas(){
        if(contlinea1==4){
            contlinea1=0;
            Lineas[0].SetActive(false);
        }
        if(contlinea2==4){
            contlinea2=0;
            Lineas[1].SetActive(false);
        }
        if(contlinea3==4){
            contlinea3=0;
            Lineas[2].SetActive(false);
        }
            Invoke("DesactivaranimSierra",.3f);
        
        
    }
    private void DesactivaranimSierra(){
        AnimSierra.SetActive(false);
    }
}
