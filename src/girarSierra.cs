/*
 * Turns this object around z in fixed 2.5° steps, one per frame, after añadirAngulo requests a
 * turn. "izquierda" raises the angle and "derecha" lowers it, and the angle is kept between 0 and
 * 360. When the running total passes the requested size, rotation stops and sound 0 plays. A turn
 * of 10° takes four frames, since the fifth step brings the total to 12.5, above 10. An 11°
 * request also stops after 10°.
 */
using UnityEngine;

public class girarSierra : MonoBehaviour {

    public float angulo; 
    public TextMesh textoIntentos;
    /// <summary>
    /// Starts at 8 unless the inspector changes it.
    /// </summary>
    public int numeroIntentos = 8;

    public AudioClip[] sonidosSierra;

    bool activarRotacion = false;

    float deltaGradoRotacion = 1.0f;

    float anguloActual;

	// Use this for initialization
	void Start () {
	
	}

    float anguloObjetivo;

    string direccionRotacion;

    float anguloAgirar;

    /// <summary>
    /// Running total of degrees turned in the current request; it is reset to 0 when the turn ends.
    /// </summary>
    float rellenadorAngulo = 0;

    void Update () {
        // Each step is per frame, not scaled by Time.deltaTime, so turn speed follows the frame
        // rate. A direction string other than the two handled leaves the flag set and nothing
        // moves.
        if (activarRotacion)
        {
            if (direccionRotacion == "izquierda")
            {
                rellenadorAngulo += 2.5f;
                // The size is taken as an absolute value, so a negative request turns the same
                // amount, with the direction coming only from the string.
                if (rellenadorAngulo > Mathf.Abs(anguloAgirar))
                {
                    rellenadorAngulo = 0;
                    activarRotacion = false;
                    audio.clip = sonidosSierra[0];
                    audio.Play();
                }
                else{

                    anguloActual += 2.5f;

                    if (anguloActual > 360)
                    {
                        anguloActual -= 360;
                    }

                    transform.localRotation = Quaternion.Euler(0, 0, anguloActual);
                }
            }
            else if (direccionRotacion == "derecha")
            {
                rellenadorAngulo += 2.5f;

                if (rellenadorAngulo > Mathf.Abs(anguloAgirar))
                {
                    rellenadorAngulo = 0;
                    activarRotacion = false;
                    audio.clip = sonidosSierra[0];
                    audio.Play();
                }
                else
                {

                    anguloActual -= 2.5f;

                    if (anguloActual < 0)
                    {
                        anguloActual += 360;
                    }

                    transform.localRotation = Quaternion.Euler(0, 0, anguloActual);
                }
            }

        }
    }
    public void giroAleatorio()
    {
        // The integer Random.Range gives a whole angle from 40 to 299 degrees.
        anguloActual = Random.Range(40, 300);
        transform.localRotation = Quaternion.Euler(0, 0, anguloActual);
    }
    /// <summary>
    /// Calling this during a turn replaces the size and direction but keeps the running total
    /// already turned.
    /// </summary>
    public void añadirAngulo(float valorAngulo, string _direccionRotacion)
    {
        
        anguloAgirar = valorAngulo;
        direccionRotacion = _direccionRotacion;
        anguloObjetivo = valorAngulo + anguloActual;
        activarRotacion = true;
    }

    void moverLaSierra()
    {
        
    }
	
}
