/*
 * Runs the round clock. Awake reads the round number and rotation speed from PlayerPrefs, Start
 * zeroes the shared timer, and each frame adds elapsed time and turns the hand. From round 11 on,
 * Start freezes time and shows the score menu instead.
 */
using UnityEngine;

public class Clock2 : MonoBehaviour {

	/// <summary>
	/// ObjectValue2 reads this every frame to decide when a round has run out of time.
	/// </summary>
	public static float timmer;
    public static float timmerSpeed;

    private int currRound;

    public Transform Intro;

    public GameObject menupuntaje;
    public GameObject pantallanegra;
    public GameObject preg;

    void Awake() {
        currRound = PlayerPrefs.GetInt("RondaN");
        timmerSpeed = PlayerPrefs.GetFloat("ClockVel");
    }
	// Use this for initialization
	void Start () {

        if(currRound == 0) {
        }
		timmer = 0;

        if(currRound >= 11) {
            Time.timeScale = 0;
            menupuntaje.SetActive(true);
            pantallanegra.SetActive(true);
            preg.SetActive(false);
            CtrlInicio.varboolean = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		timmer += Time.deltaTime;
        transform.Rotate(0, 0, -Time.deltaTime * timmerSpeed);
	}

    void OnApplicationQuit() {
        // Clears every saved value, so score, round and speed start fresh on the next launch.
        PlayerPrefs.DeleteAll();
    }
}
