/*
 * A drop target identified by numeroCaja, where estadoCaja marks it as occupied and both toggle
 * methods switch its 2D collider.
 */
using UnityEngine;

public class cajadatoOPERAMATMULTI : MonoBehaviour {
	public int numeroCaja;
	public bool estadoCaja;

	public void activarCaja(bool dato){
		collider2D.enabled=dato;
	}

	public void actualizarEstado(bool dato){
		estadoCaja=dato;
	}
	public void activadorColiderCaja(bool dato){
		collider2D.enabled=dato;
	}
	
}
