/*
 * Keeps a running score shown in marcador, and each "IncrementarPuntos" notification adds its int
 * data to it. The total is static, so it is shared by all instances and kept across scene loads.
 */
using UnityEngine;
public class PuntajeOPERAMATMULTI : MonoBehaviour
{
    public static int puntuacion = 0;
    public TextMesh marcador;
    // Use this for initialization
    void Start()
    {
        ActualizarMarcador();
        //Suscribimos al evento
        NotificationCenter.DefaultCenter().AddObserver(this, "IncrementarPuntos");
    }
    void IncrementarPuntos(Notification notificacion)
    {
        int puntosRecibidos = (int)notificacion.data;
        puntuacion += puntosRecibidos;
        ActualizarMarcador();
    }
    void ActualizarMarcador()
    {

        marcador.text = puntuacion.ToString();
    }
}
