using UnityEngine;

// Lives of the school bus game, reset by the home and restart buttons.
public class VidasBusEscolar : MonoBehaviour {
	public static int vida = 3;
}
