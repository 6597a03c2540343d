using UnityEngine;

// Lives of the farm game, reset by the home and restart buttons.
public class vidasGranja : MonoBehaviour {
	public static int vida = 3;
}
