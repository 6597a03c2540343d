using UnityEngine;


public class ChuloTemp2 : MonoBehaviour {
    public static bool chuloR = false;
    private UISpriteAnimation spriteAnimations;
	// Use this for initialization

    void Start() {
        spriteAnimations = GetComponent<UISpriteAnimation>();
    }
	// Update is called once per frame
	void Update () {
        // Consumes the flag from ChuloTemp: it resets the animation once, then clears the flag.
        if(chuloR) {
            spriteAnimations.Reset();
            chuloR = !chuloR;
        }
    }
}
