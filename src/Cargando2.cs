/*
 * Stores a starting clock speed of 22 in ClockVel, then loads scene Mini2 after a 0.65 s delay.
 */
using UnityEngine;

public class Cargando2 : MonoBehaviour {
    private float clockStart = 22.0f;

    void Awake() {
        PlayerPrefs.SetFloat("ClockVel", clockStart);
    }

	void Update () {
        Invoke("Carga", 0.65f);
	}

    private void Carga() {
        Application.LoadLevel("Mini2");
    }
}
