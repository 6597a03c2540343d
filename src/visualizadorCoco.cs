/*
 * Counts down five seconds of scaled time after activarDestruccion and then passes this component
 * to DestroyObject.
 */
using UnityEngine;

public class visualizadorCoco : MonoBehaviour {

    public GameObject[] cocos;

    bool destruirme;
    /// <summary>
    /// Reset to 5 after each countdown, so a later activation waits the full five seconds again.
    /// </summary>
    float tiempoDestruccion = 5.0f;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        if (destruirme)
        {
            print("entre a destruccion" + tiempoDestruccion);
            // Uses scaled time, so the countdown stops while Time.timeScale is 0.
            tiempoDestruccion -= Time.deltaTime;
            if(tiempoDestruccion < 0)
            {
                tiempoDestruccion = 5.0f;
                destruirme = false;
                DestroyObject(this);
            }
            
        }
	}

    void OnTriggerEnter2D(Collider2D collisionObject)
    {
    }
    public void activarDestruccion()
    {
         print("activando el destructor");
        // Calling this again during a countdown does not restart the timer.
        destruirme = true;
    }
}
