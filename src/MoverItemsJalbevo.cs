/*
 * Scroll buttons. Pressing swaps this sprite for its child btn2 and shifts Items 2 units left
 * (tipoboton 1) or right (tipoboton 2); releasing restores the sprite.
 */
using UnityEngine;

public class MoverItemsJalbevo : MonoBehaviour {
	public static int clicks=0;
	public int tipoboton;

	public GameObject Items;

	private float nuevapos;

	private GameObject Btn;

	// Use this for initialization
	void Start () {
		clicks=0;
	}
	
	// Update is called once per frame
	void Update () {

			
	}

	void OnMouseDown(){
		Btn=(GameObject)transform.Find("btn2").gameObject;
		this.gameObject.renderer.enabled=false;
		Btn.SetActive(true);

				// clicks is static and shared by both buttons, and it stays between -15 and 0, so
				// Items moves at most 15 steps left of its start and back.
				if(tipoboton==1 && clicks>=-14){
					clicks-=1;
					nuevapos=Items.transform.position.x-2.0f;
					Items.transform.position=new Vector3(nuevapos,Items.transform.position.y,Items.transform.position.z);

				}
				if(tipoboton==2 && clicks<=-1){
					clicks+=1;
					nuevapos=Items.transform.position.x+2.0f;
					Items.transform.position=new Vector3(nuevapos,Items.transform.position.y,Items.transform.position.z);
				}
	}

	void OnMouseUp(){
		this.gameObject.renderer.enabled=true;
		Btn.SetActive(false);
	}
		
}
