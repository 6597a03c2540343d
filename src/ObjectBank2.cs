/*
 * Picks a left index 0-14 and a right index 0-13, bumping the right one if they match, then shows
 * both objects. ObjectValue2 reads these indices as weights.
 */
using UnityEngine;
using System;

public class ObjectBank2 : MonoBehaviour {
    public GameObject[] objizq;
    public GameObject[] objder;



    public static int randizq;
    public static int randder;

	// Use this for initialization
	void Start () {

        randizq = UnityEngine.Random.Range(0,15);
        randder = UnityEngine.Random.Range(0, 14);

        if (randder == randizq) {
            randder += 1;
        }


        objizq[randizq].SetActive(true);
        objder[randder].SetActive(true);
	}
	
}
