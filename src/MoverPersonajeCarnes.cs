/*
 * Makes the object follow the mouse horizontally and mirrors the shared static
 * Controladorcarne.AnimaChef flag into the animator, setting the flag back to true 0.8 seconds
 * after it turns false.
 */
using UnityEngine;

public class MoverPersonajeCarnes: MonoBehaviour {

    private Animator animator;
    public Camera cam;
	private bool VoltearCarne=true;
	private float segundos = 0.8f;

    void Awake(){
		animator = GetComponent <Animator>();
	}

    private void Start(){ 
		if (cam == null) 
		{
			cam = Camera.main;

		}
	}

    void Update () {
		if(Controladorcarne.AnimaChef==false){
			segundos-=Time.deltaTime;
			if(segundos<=0f){

				Controladorcarne.AnimaChef=true;
				segundos=0.8f;

			}
		}
	}

 	private void FixedUpdate () {

 	    Vector3 mousePos= cam.ScreenToWorldPoint(Input.mousePosition);
 		// Zeroing y and z keeps the body on the world x axis.
 		Vector3 movePos = new Vector3(mousePos.x, 0, 0);
		rigidbody2D.MovePosition(movePos);
  
		VoltearCarne= Controladorcarne.AnimaChef;
		animator.SetBool("Voltcarne",VoltearCarne);  
  }
   
}
