using UnityEngine;

// Shared counter of the farm game, reset by the home and restart buttons.
public class DesactivarmeGranja : MonoBehaviour {
	public static int globalvar = 0;
}
