/*
 * Accepts food items dropped into one slot of the bag and checks them against the order for the
 * current level. On trigger it clones the incoming object into the slot, destroys the original,
 * runs the repeat check, posts the slot position and the item type, and then runs the wrong-item
 * check, which may remove the clone and reopen the slot. Five static counters, shared by every
 * slot, record which ordered types have already been placed, so that a repeat has its type forced
 * to 0. Both checks pick their item list from CtrlGeneralcomidasrapidas.SeleccionNivel using the
 * same per-level table.
 */
using UnityEngine;

public class LlevarObjA1PosicionenLaCaja : MonoBehaviour {

	/// <summary>
	/// Copy of the dropped item that stays in this slot; the checks below read its type and may
	/// destroy it.
	/// </summary>
	private GameObject objClonado1;

	/// <summary>
	/// Component of the clone whose TipoComidaRapida is read by both checks and may be set to 0 by
	/// the repeat check.
	/// </summary>
	private TomarobjetoJalbevo TomarMoverObjetoScript;
	private TomarobjetoJalbevo ComidaRapidaColisionScript;


    /// <summary>
    /// Static, so every slot shares them. ContItemsN counts placements of the Nth type in the
    /// level's list, not of type N: on level 3 (3,6,7), placing type 6 increments ContItems2.
    /// </summary>
    public static int ContItems1 = 0;
	public static int ContItems2 = 0;
	public static int ContItems3 = 0;
	public static int ContItems4 = 0;
	public static int ContItems5 = 0;

	/// <summary>
	/// Sent with the ObtenerPosicionMatrizBolsa notification each time an item lands here.
	/// </summary>
	public int PosMatrizBolsa;

	/// <summary>
	/// True while the slot is open. Entry sets it false, and only a rejected item sets it back to
	/// true, so a kept item leaves the slot closed as far as this class goes.
	/// </summary>
	public bool habilitar=true;


	// Use this for initialization
	void Start () {
		// Any slot that starts resets the shared counters, so all of them begin at zero.
		ContItems1 = 0;
		ContItems2 = 0;
		ContItems3 = 0;
		ContItems4 = 0;
		ContItems5 = 0;
	}
	
	// Update is called once per frame
	void Update () {
			

	}


	/// <summary>
	/// Order matters here: the repeat check must run before the type is posted, and the wrong-item
	/// check must run after it.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {

		if(habilitar==true){
				NotificationCenter.DefaultCenter().PostNotification(this, "DeterminarSielPedidoEsCorrecto", 99);

				habilitar=false;
				// The clone is placed at the slot's position, not at the spot where the item
				// entered.
				objClonado1 = (GameObject)Instantiate(other.gameObject, transform.position, Quaternion.identity);

				TomarMoverObjetoScript = objClonado1.GetComponent<TomarobjetoJalbevo>(); 
				// Assumes the dropped object carries TomarobjetoJalbevo; otherwise this throws.
				TomarMoverObjetoScript.detenerTodo();

				Destroy (other.gameObject);

				// May change the clone's type to 0, and the type posted below is read after this,
				// so a repeat is posted as 0.
				DetectasiserepiteItems();

				NotificationCenter.DefaultCenter().PostNotification(this, "ObtenerPosicionMatrizBolsa",PosMatrizBolsa );

				NotificationCenter.DefaultCenter().PostNotification(this, "DeterminarSielPedidoEsCorrecto", TomarMoverObjetoScript.TipoComidaRapida);

				
				// Runs after the type has been posted, so a rejected item sends its type (or 0)
				// first and then 100.
				DetectaItemincorrecto();
				
				// Unity's Destroy takes effect at the end of the frame, so these lines still reach
				// a clone rejected just above. For a kept item, zero gravity, a disabled collider
				// and parenting to the slot hold it in place and stop it from triggering again.
				objClonado1.rigidbody2D.gravityScale=0;
				objClonado1.collider2D.enabled=false;
				objClonado1.transform.parent=gameObject.transform;
                CtrlGeneralcomidasrapidas.habilitarclick = true;
		}
				
	}

	public void DetectaItemincorrecto(){

		// Levels 0 to 13 each list the item types of their order; any other level runs no check.
		// These lists must match DetectasiserepiteItems entry for entry.
		if(CtrlGeneralcomidasrapidas.SeleccionNivel==0){

			AuxiliardetectaItemincorrecto(2,4, 0,0,0);}
			if(CtrlGeneralcomidasrapidas.SeleccionNivel==1){
			AuxiliardetectaItemincorrecto(20,5, 0,0,0);}

			if(CtrlGeneralcomidasrapidas.SeleccionNivel==2){ 
			AuxiliardetectaItemincorrecto(1,4,6,0,0);}

			if(CtrlGeneralcomidasrapidas.SeleccionNivel==3){
			AuxiliardetectaItemincorrecto(3,6,7,0,0);}

            if (CtrlGeneralcomidasrapidas.SeleccionNivel == 4){
			AuxiliardetectaItemincorrecto(20,4,5,0,0);}

			if(CtrlGeneralcomidasrapidas.SeleccionNivel==5){
			AuxiliardetectaItemincorrecto(3,8,9,0,0);}

			if(CtrlGeneralcomidasrapidas.SeleccionNivel==6){
			AuxiliardetectaItemincorrecto(5,7,9,0,0);}

			if(CtrlGeneralcomidasrapidas.SeleccionNivel==7){
			AuxiliardetectaItemincorrecto(10,11,15,0,0);}

			if(CtrlGeneralcomidasrapidas.SeleccionNivel==8){
			AuxiliardetectaItemincorrecto(9,12,17,18,0);}

			if(CtrlGeneralcomidasrapidas.SeleccionNivel==9){
			AuxiliardetectaItemincorrecto(14,18,21,22,0);}

			if(CtrlGeneralcomidasrapidas.SeleccionNivel==10){
			AuxiliardetectaItemincorrecto(1,4,13,23,0);}

			if(CtrlGeneralcomidasrapidas.SeleccionNivel==11){
			AuxiliardetectaItemincorrecto(18,19,20,21,0);}

			if(CtrlGeneralcomidasrapidas.SeleccionNivel==12){
			AuxiliardetectaItemincorrecto(3,7,10,22,0);}

			if(CtrlGeneralcomidasrapidas.SeleccionNivel==13){
			AuxiliardetectaItemincorrecto(15,16,17,18,19);}
	}

	/// <summary>
	/// Unused positions are padded with 0, and the count of non-zero values decides which branch of
	/// funcionAuxiliar runs.
	/// </summary>
	public void DetectasiserepiteItems(){
		if(CtrlGeneralcomidasrapidas.SeleccionNivel==0){
			
			funcionAuxiliar(2,4, 0,0,0);}
		if(CtrlGeneralcomidasrapidas.SeleccionNivel==1){
			funcionAuxiliar(20,5, 0,0,0);}
		
		if(CtrlGeneralcomidasrapidas.SeleccionNivel==2){ 
			funcionAuxiliar(1,4,6,0,0);}
		
		if(CtrlGeneralcomidasrapidas.SeleccionNivel==3){
			funcionAuxiliar(3,6,7,0,0);}
		
		if(CtrlGeneralcomidasrapidas.SeleccionNivel==4){
			funcionAuxiliar(20,4,5,0,0);}
		
		if(CtrlGeneralcomidasrapidas.SeleccionNivel==5){
			funcionAuxiliar(3,8,9,0,0);}
		
		if(CtrlGeneralcomidasrapidas.SeleccionNivel==6){
			funcionAuxiliar(5,7,9,0,0);}
		
		if(CtrlGeneralcomidasrapidas.SeleccionNivel==7){
			funcionAuxiliar(10,11,15,0,0);}
		
		if(CtrlGeneralcomidasrapidas.SeleccionNivel==8){
			funcionAuxiliar(9,12,17,18,0);}
		
		if(CtrlGeneralcomidasrapidas.SeleccionNivel==9){
			funcionAuxiliar(14,18,21,22,0);}
		
		if(CtrlGeneralcomidasrapidas.SeleccionNivel==10){
			funcionAuxiliar(1,4,13,23,0);}
		
		if(CtrlGeneralcomidasrapidas.SeleccionNivel==11){
			funcionAuxiliar(18,19,20,21,0);}
		
		if(CtrlGeneralcomidasrapidas.SeleccionNivel==12){
			funcionAuxiliar(3,7,10,22,0);}
		
		if(CtrlGeneralcomidasrapidas.SeleccionNivel==13){
			funcionAuxiliar(15,16,17,18,19);}
	}

	/// <summary>
	/// Rejects the clone when its type matches none of the non-zero values. Exactly one condition
	/// can apply for a given list, set by which trailing values are 0. Example, level 0 (2,4): type
	/// 5, or type 0 from a repeat, matches neither, so the clone is destroyed, the slot reopens and
	/// 100 is posted.
	/// </summary>
	private void AuxiliardetectaItemincorrecto(int Itemcompara1, int Itemcompara2, int Itemcompara3, int Itemcompara4, int Itemcompara5){
		
				if(Itemcompara3==0 && Itemcompara4==0 && Itemcompara5==0 && TomarMoverObjetoScript.TipoComidaRapida!=Itemcompara1 && TomarMoverObjetoScript.TipoComidaRapida!=Itemcompara2){
					Destroy(objClonado1.gameObject);
					habilitar=true;
					NotificationCenter.DefaultCenter().PostNotification(this, "DeterminarSielPedidoEsCorrecto", 100);
					}
	
				if(Itemcompara1>0 && Itemcompara2>0 && Itemcompara3>0 && Itemcompara4==0 && Itemcompara5==0 && TomarMoverObjetoScript.TipoComidaRapida!=Itemcompara1 && TomarMoverObjetoScript.TipoComidaRapida!=Itemcompara2 && TomarMoverObjetoScript.TipoComidaRapida!=Itemcompara3){
					Destroy(objClonado1.gameObject);
					habilitar=true;
					NotificationCenter.DefaultCenter().PostNotification(this, "DeterminarSielPedidoEsCorrecto", 100);
					}
	
				if(Itemcompara1>0 && Itemcompara2>0 && Itemcompara3>0 && Itemcompara4>0 && Itemcompara5==0 && TomarMoverObjetoScript.TipoComidaRapida!=Itemcompara1 && TomarMoverObjetoScript.TipoComidaRapida!=Itemcompara2 && TomarMoverObjetoScript.TipoComidaRapida!=Itemcompara3 && TomarMoverObjetoScript.TipoComidaRapida!=Itemcompara4){
					Destroy(objClonado1.gameObject);
					habilitar=true;
					NotificationCenter.DefaultCenter().PostNotification(this, "DeterminarSielPedidoEsCorrecto", 100);
					}
	
				if(Itemcompara1>0 && Itemcompara2>0 && Itemcompara3>0 && Itemcompara4>0 && Itemcompara5>0 && TomarMoverObjetoScript.TipoComidaRapida!=Itemcompara1 && TomarMoverObjetoScript.TipoComidaRapida!=Itemcompara2 && TomarMoverObjetoScript.TipoComidaRapida!=Itemcompara3 && TomarMoverObjetoScript.TipoComidaRapida!=Itemcompara4 && TomarMoverObjetoScript.TipoComidaRapida!=Itemcompara5){
					Destroy(objClonado1.gameObject);
					habilitar=true;
					NotificationCenter.DefaultCenter().PostNotification(this, "DeterminarSielPedidoEsCorrecto", 100);
					}

	}


	/// <summary>
	/// For each list position whose counter is already above zero, a matching type is set to 0;
	/// then the counter of any position still matching is incremented. Example, level 0 (2,4): the
	/// first type 2 sets ContItems1 to 1. A second type 2 finds ContItems1 above 0 and becomes 0,
	/// and since no list value is 0, no counter moves.
	/// </summary>
	private void funcionAuxiliar(int compara1, int compara2, int compara3, int compara4, int compara5){

		// Unlike the other branches, this one does not require the first two values to be
		// positive.
		if(compara3==0 && compara4==0 && compara5==0){					//se evalua solo si queremos dos pedidos iguales
			// Zeroing runs before counting, so a repeated item is never counted twice.
			if(ContItems1>0 && TomarMoverObjetoScript.TipoComidaRapida==compara1){
				TomarMoverObjetoScript.TipoComidaRapida=0;
			}
			
			if(ContItems2>0 && TomarMoverObjetoScript.TipoComidaRapida==compara2){
				TomarMoverObjetoScript.TipoComidaRapida=0;
			}
			
			if(TomarMoverObjetoScript.TipoComidaRapida==compara1){
				ContItems1++;
			}
			
			if(TomarMoverObjetoScript.TipoComidaRapida==compara2){
				ContItems2++;
			}
			
		}

		// Chosen for three-item lists; ContItems4 and ContItems5 are untouched.
		if(compara1>0 && compara2>0 && compara3>0 && compara4==0 && compara5==0){  //se evalua hasta tres pedidos iguales
			if(ContItems1>0 && TomarMoverObjetoScript.TipoComidaRapida==compara1){
				TomarMoverObjetoScript.TipoComidaRapida=0;
			}
			
			if(ContItems2>0 && TomarMoverObjetoScript.TipoComidaRapida==compara2){
				TomarMoverObjetoScript.TipoComidaRapida=0;
			}
			
			if(ContItems3>0 && TomarMoverObjetoScript.TipoComidaRapida==compara3){
				TomarMoverObjetoScript.TipoComidaRapida=0;
			}
			
			if(TomarMoverObjetoScript.TipoComidaRapida==compara1){
				ContItems1++;
			}
			
			if(TomarMoverObjetoScript.TipoComidaRapida==compara2){
				ContItems2++;
			}
			
			if(TomarMoverObjetoScript.TipoComidaRapida==compara3){
				ContItems3++;
			}
			
		}
					
		if(compara1>0 && compara2>0 && compara3>0 && compara4>0 && compara5==0){  //se evalua hasta cuatro pedidos iguales
			if(ContItems1>0 && TomarMoverObjetoScript.TipoComidaRapida==compara1){
				TomarMoverObjetoScript.TipoComidaRapida=0;
			}
			
			if(ContItems2>0 && TomarMoverObjetoScript.TipoComidaRapida==compara2){
				TomarMoverObjetoScript.TipoComidaRapida=0;
			}
			
			if(ContItems3>0 && TomarMoverObjetoScript.TipoComidaRapida==compara3){
				TomarMoverObjetoScript.TipoComidaRapida=0;
			}
			
			if(ContItems4>0 && TomarMoverObjetoScript.TipoComidaRapida==compara4){
				TomarMoverObjetoScript.TipoComidaRapida=0;
			}
			
			if(TomarMoverObjetoScript.TipoComidaRapida==compara1){
				ContItems1++;
			}
			
			if(TomarMoverObjetoScript.TipoComidaRapida==compara2){
				ContItems2++;
			}
			
			if(TomarMoverObjetoScript.TipoComidaRapida==compara3){
				ContItems3++;
			}
			
			if(TomarMoverObjetoScript.TipoComidaRapida==compara4){
				ContItems4++;
			}
			
		}
					
		// Chosen only when all five values are non-zero, as on level 13.
		if(compara1>0 && compara2>0 && compara3>0 && compara4>0 && compara5>0){  //se evalua hasta cinco pedidos iguales
			if(ContItems1>0 && TomarMoverObjetoScript.TipoComidaRapida==compara1){
				TomarMoverObjetoScript.TipoComidaRapida=0;
			}
			
			if(ContItems2>0 && TomarMoverObjetoScript.TipoComidaRapida==compara2){
				TomarMoverObjetoScript.TipoComidaRapida=0;
			}
			
			if(ContItems3>0 && TomarMoverObjetoScript.TipoComidaRapida==compara3){
				TomarMoverObjetoScript.TipoComidaRapida=0;
			}
			
			if(ContItems4>0 && TomarMoverObjetoScript.TipoComidaRapida==compara4){
				TomarMoverObjetoScript.TipoComidaRapida=0;
			}
			
			if(ContItems5>0 && TomarMoverObjetoScript.TipoComidaRapida==compara5){
				TomarMoverObjetoScript.TipoComidaRapida=0;
			}
			
			if(TomarMoverObjetoScript.TipoComidaRapida==compara1){
				ContItems1++;
			}
			
			if(TomarMoverObjetoScript.TipoComidaRapida==compara2){
				ContItems2++;
			}
			
			if(TomarMoverObjetoScript.TipoComidaRapida==compara3){
				ContItems3++;
			}
			
			if(TomarMoverObjetoScript.TipoComidaRapida==compara4){
				ContItems4++;
			}
			
			if(TomarMoverObjetoScript.TipoComidaRapida==compara5){
				ContItems5++;
			}
		}
	}

}
