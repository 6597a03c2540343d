/*
 * Scores one round of a heavier-object choice by comparing each object's id with the two random
 * weights from ObjectBank2. The first click, or a timeout once Clock2.timmer passes the goal,
 * stores a hit or fail in PlayerPrefs and plays feedback. After 1.5 s it raises the time bonus,
 * clock speed and round, then reloads the scene. The static controller1 lets only one outcome
 * count per load across all objects.
 */
using UnityEngine;

public class ObjectValue2 : MonoBehaviour {
	
	private int     weight1;
	private int			  weight2;
	public int              id;
	public UILabel lbAcierto;
	public UILabel lbFallo;
	private int acierto1;
	private int acierto2;
	private int fallo1;
	private int fallo2;
	private float timmerA;
	private float timeGoal; 
	private float timePlus;
	private float timePlus1;
	private float timePlus2;
	
	private float clockSpeed1;
	private float clockSpeed2;
	
	private static bool controller1;
    private bool controller2;

    private int round1;
    private int round2;

    public SpriteAnimations_Textures2 Feedback;

    private bool noMore;

	void Awake(){
		acierto1 = PlayerPrefs.GetInt("Score");
		fallo1 = PlayerPrefs.GetInt ("Fail");
		controller1 = true;
        controller2 = true;
                timePlus1 = PlayerPrefs.GetFloat("TimeInc");
		// The goal shrinks one second per round: TimeInc 0 gives 15 s, and 3 gives 12 s.
		timeGoal = 15 - timePlus1;
        round1 = PlayerPrefs.GetInt("RondaN");
        clockSpeed1 = PlayerPrefs.GetFloat("ClockVel");
	}
	// Use this for initialization
	void Start () {
		lbAcierto.text = acierto1.ToString ();
		lbFallo.text = fallo1.ToString ();
		weight1 = ObjectBank2.randizq;
		weight2 = ObjectBank2.randder;

	}

	void OnMouseDown(){
		
        // Both tests can pass. With id 5 and weights 3 and 8, the first one clears controller1, so
        // the click counts as a hit.
        if(id > weight1 || id > weight2) { 

            if(controller1) {
				controller1 = false;
				acierto2 = acierto1 + 1;
				PlayerPrefs.SetInt ("Score", acierto2);
                Feedback.PlayGoodAnimation();
				controller2 = false;
				Invoke("CallReset", 1.5f);
			}
		}
        if (id <= weight1 || id <= weight2) {

            if (controller1) {
				controller1 = false;
				fallo2 = fallo1 + 1;
				PlayerPrefs.SetInt ("Fail", fallo2);
                Feedback.PlayBadAnimation();
				controller2 = false;
				Invoke("CallReset", 1.5f);
			}
		}
	}

	void Update(){

        
        if(!controller2)
        {
            lbAcierto.text = acierto1.ToString();
			lbFallo.text = fallo1.ToString ();
			
        }
		timmerA = Clock2.timmer;
		// noMore keeps the timeout from counting a fail more than once per scene; an answered
		// round (controller1 false) has no timeout.
		if(!noMore && controller1 && timmerA > timeGoal){
            noMore = true;
            controller1 = false;
            fallo2 = fallo1 + 1;
            PlayerPrefs.SetInt("Fail", fallo2);
            Feedback.PlayBadAnimation();
            print("se acabo el tiempo");
            controller2 = false;
            Invoke("CallReset", 1.5f);
		}
	}

	void CallReset(){
		// Each round adds 1 to TimeInc and 2 to ClockVel, so from Cargando2's 22 the clock runs at
		// 24, then 26.
		timePlus2 = timePlus1 + 1.0f;
		PlayerPrefs.SetFloat("TimeInc", timePlus2);
        clockSpeed2 = clockSpeed1 + 2.0f;
        PlayerPrefs.SetFloat("ClockVel", clockSpeed2);
        round2 = round1 + 1;
        PlayerPrefs.SetInt("RondaN", round2);
		// Reloading runs Awake again, which reads the updated values.
		Application.LoadLevel("GameQuienpesamas"); 
	}
}
