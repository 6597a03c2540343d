using UnityEngine;

// Current level of the farm game: AnimacionNivelGranja shows its banner; home and restart reset it.
public class CtrlGeneralGranja : MonoBehaviour {
	public static int activarnivel = 0;
}
