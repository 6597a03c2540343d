/*
 * Shows the three lives held in static vida, which other scripts lower, and ends the game when
 * none remain. Each frame the hearts are redrawn. At vida 0 the first pass hides the last heart
 * and the pause button and starts a 0.7 second wait. After that wait, perdio2 lets the next pass
 * hide the sound button, stop time and show the defeat panel.
 */
using UnityEngine;

public class vidasCarnes : MonoBehaviour
{
    public static int vida = 3;
    public static int menosvidas = 4;

    public GameObject corazon_1;
    public GameObject corazon_2;
    public GameObject corazon_3;
    public GameObject menu4;
    public GameObject Pnegra;

    public GameObject btnsonido;
    public GameObject btnpausa;

    private bool perdio = true;
    private bool perdio2 = true;
    private float seg = 0.7f;

    void Start()
    {
        vida = 3;
        menosvidas = 4;
        ActualizarMvidas();
    }

    void Update()
    {
        ActualizarMvidas();

        //espera un momento antes de mostrar el menu de derrota//
        if (perdio == false)
        {
            seg -= Time.deltaTime;
            if (seg <= 0)
            {
                perdio = true;
                perdio2 = false;
                seg = 0.7f;
            }
        }
    }

    void ActualizarMvidas()
    {
        if (vida <= 2)
        {
            corazon_3.SetActive(false);
        }
        if (vida <= 1)
        {
            corazon_2.SetActive(false);
        }
        if (vida <= 0)
        {
            perdio = false;
            corazon_1.SetActive(false);
            btnpausa.SetActive(false);

            if (perdio2 == false)
            {
                perdio2 = true;
                btnsonido.SetActive(false);
                Time.timeScale = 0;
                Pnegra.SetActive(true);
                menu4.SetActive(true);
            }
        }
    }
}
