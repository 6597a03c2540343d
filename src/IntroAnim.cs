/*
 * Intro screen: unfreezes time, clears saved values and hides the game. Clicking hides this
 * object, plays the animation, zeroes the feedback points and shows the game 0.5 s later.
 */
using UnityEngine;

public class IntroAnim : MonoBehaviour {

    public GameObject animacion;
    public GameObject iniciarjuego;
	public GameObject UI_Root;


	void Start () {
        Time.timeScale = 1;

        PlayerPrefs.DeleteAll();
        iniciarjuego.SetActive(false);
	}

    void OnMouseDown () {
        this.gameObject.renderer.enabled = false;
        animacion.SetActive(true);
        SpriteAnimations_Textures2.mispuntos = 0;

        Invoke("CargarScena", 0.5f);
    }

    private void CargarScena() {
       iniciarjuego.SetActive(true);
	   UI_Root.SetActive(true);
    }
}
