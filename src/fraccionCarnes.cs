/*
 * Shows exactly one of four quarter-fraction objects, chosen by the value passed to cargarcuartos.
 * Update reapplies the choice every frame, so a new value shows on the next frame; a value outside
 * 1 to 4 changes nothing and leaves the last choice visible.
 */
using UnityEngine;

public class fraccionCarnes : MonoBehaviour {

    //desactivar y activar las fracciones//
    public GameObject uncuarto;
    public GameObject doscuartos;
    public GameObject trescuartos;
    public GameObject cuatrocuartos;

    /// <summary>
    /// Set by GeneradorCarnes to the new piece's Fraccionletrero right after spawning it.
    /// </summary>
    public int cuartos;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (cuartos == 1) {
            uncuarto.SetActive(true);
            doscuartos.SetActive(false);
            trescuartos.SetActive(false);
            cuatrocuartos.SetActive(false);
        }

        if (cuartos == 2) {
            uncuarto.SetActive(false);
            doscuartos.SetActive(true);
            trescuartos.SetActive(false);
            cuatrocuartos.SetActive(false);
        }

        if (cuartos == 3) {
            uncuarto.SetActive(false);
            doscuartos.SetActive(false);
            trescuartos.SetActive(true);
            cuatrocuartos.SetActive(false);
        }

        if (cuartos == 4) {
            uncuarto.SetActive(false);
            doscuartos.SetActive(false);
            trescuartos.SetActive(false);
            cuatrocuartos.SetActive(true);
        }
    }


    public void cargarcuartos (int cargarcuartos) {
        cuartos = cargarcuartos;
    }
}
