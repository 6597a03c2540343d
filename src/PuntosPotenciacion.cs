/*
 * Keeps the static power-game score, shown on two text meshes, and updates it on each
 * IncrementaPuntos notification. Both marks are hidden first, so only the check for positive
 * points or the X for negative ones shows.
 */
using UnityEngine;

public class PuntosPotenciacion : MonoBehaviour {
	
    public TextMesh marcador;
    public TextMesh marcador2;

    public GameObject chulopotenc;
    public GameObject Xpotenc;
	
    private int ContIncorrectas;
    public static int Puntospotenciac=0;

	// Use this for initialization
	void Start () {
        ActualizarMarcador();
        NotificationCenter.DefaultCenter().AddObserver(this, "IncrementaPuntos");
        
	}

    private void IncrementaPuntos(Notification notificacion){
        
        int puntos = (int) notificacion.data;

            chulopotenc.SetActive(false); 
            Xpotenc.SetActive(false);

        if(puntos>0){
            chulopotenc.SetActive(true); 
        }
        // A penalty is ignored at zero but otherwise applied in full, so 10 minus 5 gives 5 and 0
        // minus 5 stays 0.
        if(puntos<0 && Puntospotenciac==0){ 
            Puntospotenciac=Puntospotenciac;
        }else{
           Puntospotenciac= Puntospotenciac+puntos;    
        }
        if(puntos<0){
            Xpotenc.SetActive(true);

            // Counts wrong answers in cycles of three, going back to 0 on the third.
            ContIncorrectas=ContIncorrectas+1;

            if(ContIncorrectas==3){
                ContIncorrectas=0;
            }


        }
        ActualizarMarcador();
    }


    private void ActualizarMarcador(){
        marcador.text = Puntospotenciac.ToString();
        marcador2.text = Puntospotenciac.ToString();
    }
}
