/*
 * Moves the body down at 8 units per second for 2.5 seconds; after that, the velocity written each
 * frame is zero.
 */
using UnityEngine;

public class subircarne : MonoBehaviour {

    //tiempo//
    private bool bajar;
    private float segun2 = 2.5f;

    //velocidad//
    private float vmover = -8;

	void Start () {

        vmover = -8;
        bajar = false;
	}
	
	void Update () {
        if (bajar == false)
        {

            segun2 -= Time.deltaTime;
            GetComponent<Rigidbody>().velocity = new Vector2(0, vmover);
        

        if (segun2 <= 0) {
            vmover = 0;
            }
        }
           
	}
}
