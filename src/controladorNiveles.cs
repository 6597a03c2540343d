/*
 * Sets up a level by moving the valde and valvulaCocos objects to positions taken from per-level
 * tables and switching entries of Niveles on and off. Start fills the four position tables with
 * seven entries each, replacing any values set in the inspector. cargarNivel maps level n to index
 * n - 1 and keeps each object's current z. Levels 3 to 6 also switch Niveles.
 */
using UnityEngine;

public class controladorNiveles : MonoBehaviour {

    /// <summary>
    /// Level objects switched by cargarNivel: level 3 shows entry 0, level 4 swaps 0 for 1, level 5
    /// swaps 1 for 2, and level 6 swaps 2 for 3.
    /// </summary>
    public GameObject[] Niveles;

    public GameObject valde;
    public float[] posicionesXvalde;
    public float[] posicionesYvalde;

    public GameObject valvulaCocos;
    public float[] posicionesXvalvulaCocos;
    public float[] posicionesYvalvulaCocos;

	// Use this for initialization
	void Start () {

        // The x and y tables pair by index. For example, level 2 puts valde at (1.19, -3.3).
        posicionesXvalde = new float[] { -2.82f, 1.19f, -4.58f, 1.77f, 0.54f, -5.61f, -5.58f };
        posicionesYvalde = new float[] { -1.9f, -3.3f, -3.3f, -3.3f, -3.3f, -3.3f, -1.16f };

        // Every level places valvulaCocos at the same point, (-0.72, 3.4).
        posicionesXvalvulaCocos = new float[] { -0.72f, -0.72f, -0.72f, -0.72f, -0.72f, -0.72f, -0.72f };
        posicionesYvalvulaCocos = new float[] { 3.4f, 3.4f, 3.4f, 3.4f, 3.4f, 3.4f, 3.4f };

	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Only levels 1–8 match a branch; any other number does nothing. Every branch that moves
    /// objects indexes the tables with numeroNivel - 1.
    /// </summary>
    public void cargarNivel(int numeroNivel)
    {

        if(numeroNivel == 1)
        {
            print("RECARGAR NIVEL : " + numeroNivel);
            valde.transform.position = new Vector3(posicionesXvalde[numeroNivel - 1], posicionesYvalde[numeroNivel - 1], valde.transform.position.z);
            valvulaCocos.transform.position = new Vector3(posicionesXvalvulaCocos[numeroNivel - 1], posicionesYvalvulaCocos[numeroNivel - 1], valvulaCocos.transform.position.z);
        }else if(numeroNivel == 2)
        {
            print("RECARGAR NIVEL : " + numeroNivel);
            valde.transform.position = new Vector3(posicionesXvalde[numeroNivel - 1], posicionesYvalde[numeroNivel - 1], valde.transform.position.z);
            valvulaCocos.transform.position = new Vector3(posicionesXvalvulaCocos[numeroNivel - 1], posicionesYvalvulaCocos[numeroNivel - 1], valvulaCocos.transform.position.z);
        }else if(numeroNivel == 3)
        {
            // Level 3 is the first to show a Niveles entry; levels 1 and 2 change positions only.
            Niveles[0].SetActive(true);
            print("RECARGAR NIVEL : " + numeroNivel);
            valde.transform.position = new Vector3(posicionesXvalde[numeroNivel - 1], posicionesYvalde[numeroNivel - 1], valde.transform.position.z);
            valvulaCocos.transform.position = new Vector3(posicionesXvalvulaCocos[numeroNivel - 1], posicionesYvalvulaCocos[numeroNivel - 1], valvulaCocos.transform.position.z);
        }else if(numeroNivel == 4)
        {
            // Each branch hides only the entry shown by the previous level. Calling 5 right after
            // 3 leaves Niveles[0] active alongside Niveles[2].
            Niveles[0].SetActive(false);
            Niveles[1].SetActive(true);

            print("RECARGAR NIVEL : " + numeroNivel);
            valde.transform.position = new Vector3(posicionesXvalde[numeroNivel - 1], posicionesYvalde[numeroNivel - 1], valde.transform.position.z);
            valvulaCocos.transform.position = new Vector3(posicionesXvalvulaCocos[numeroNivel - 1], posicionesYvalvulaCocos[numeroNivel - 1], valvulaCocos.transform.position.z);
        }
        else if (numeroNivel == 5)
        {
            Niveles[1].SetActive(false);
            Niveles[2].SetActive(true);

            print("RECARGAR NIVEL : " + numeroNivel);
            valde.transform.position = new Vector3(posicionesXvalde[numeroNivel - 1], posicionesYvalde[numeroNivel - 1], valde.transform.position.z);
            valvulaCocos.transform.position = new Vector3(posicionesXvalvulaCocos[numeroNivel - 1], posicionesYvalvulaCocos[numeroNivel - 1], valvulaCocos.transform.position.z);
        }
        else if (numeroNivel == 6)
        {
            print("RECARGAR NIVEL : " + numeroNivel);
            valde.transform.position = new Vector3(posicionesXvalde[numeroNivel - 1], posicionesYvalde[numeroNivel - 1], valde.transform.position.z);
            valvulaCocos.transform.position = new Vector3(posicionesXvalvulaCocos[numeroNivel - 1], posicionesYvalvulaCocos[numeroNivel - 1], valvulaCocos.transform.position.z);

            // Here the positions are set before the Niveles switch, the reverse of levels 4 and 5;
            // the result is the same.
            Niveles[2].SetActive(false);
            Niveles[3].SetActive(true);
        }
        else if (numeroNivel == 7)
        {
            // Levels 7 and 8 move the objects but leave whatever Niveles entries are active
            // unchanged.
            print("RECARGAR NIVEL : " + numeroNivel);
            valde.transform.position = new Vector3(posicionesXvalde[numeroNivel - 1], posicionesYvalde[numeroNivel - 1], valde.transform.position.z);
            valvulaCocos.transform.position = new Vector3(posicionesXvalvulaCocos[numeroNivel - 1], posicionesYvalvulaCocos[numeroNivel - 1], valvulaCocos.transform.position.z);
        }
        else if (numeroNivel == 8)
        {


            print("RECARGAR NIVEL : " + numeroNivel);
            valde.transform.position = new Vector3(posicionesXvalde[numeroNivel - 1], posicionesYvalde[numeroNivel - 1], valde.transform.position.z);
            valvulaCocos.transform.position = new Vector3(posicionesXvalvulaCocos[numeroNivel - 1], posicionesYvalvulaCocos[numeroNivel - 1], valvulaCocos.transform.position.z);
        }

    }

}
