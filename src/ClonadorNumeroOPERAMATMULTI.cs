/*
 * Clicking this object spawns a copy of cuadroNumero at its position and starts that copy
 * following the mouse immediately.
 */
using UnityEngine;

public class ClonadorNumeroOPERAMATMULTI : MonoBehaviour {
	public GameObject cuadroNumero;
	public GameObject clon; 
	private MoverOPERAMATMULTI scriptClone;
	void OnMouseDown(){
		Vector3 posicionClon= transform.position;
		clon=Instantiate (cuadroNumero,posicionClon, Quaternion.identity) as GameObject;
		scriptClone= clon.GetComponent<MoverOPERAMATMULTI>();
		scriptClone.habilitadorMuouseExterno(true);



	}

}
