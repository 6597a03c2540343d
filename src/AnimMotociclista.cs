/*
 * Sets the Animator's Arrancar bool every physics step; it stays true until an EventoArrancar
 * notification carrying 1 clears it permanently.
 */
using UnityEngine;

public class AnimMotociclista : MonoBehaviour {
	
	private Animator animator;
	private bool ActivaAnimacion = true;
		
		
	void Awake () {
		animator = GetComponent<Animator> ();
	}
		
	// Use this for initialization
	void Start(){
		NotificationCenter.DefaultCenter().AddObserver(this,"EventoArrancar");
	}
			
	void FixedUpdate () {
		animator.SetBool ("Arrancar", ActivaAnimacion);
			
	}
	public void EventoArrancar(Notification notification){
		// Unboxing throws unless data holds a boxed int.
		int arrancar = (int)notification.data;
		if(arrancar == 1){
			ActivaAnimacion = false;
		}
	}
}
