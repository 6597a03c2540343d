/*
 * Left and right arrows scroll the Items row by 6 units per click. The static clicks counter is
 * shared by both arrows to bound the scroll.
 */
using UnityEngine;

public class MoverItemsHome : MonoBehaviour {
	public int tipoboton;

	public GameObject Items;

	private float nuevapos;

	public static int clicks=0;
	private GameObject Btn;
	void Start () {
		clicks=0;
	}

	void Update () {
	
	}
	void OnMouseDown()
	{
		Btn  = transform.Find("btn").gameObject;
		gameObject.renderer.enabled = false;
		Btn.SetActive(true);

		// Left is allowed while clicks ≥ -8 and right while clicks ≤ 9, so clicks stays between -9
		// and 10.
		if (tipoboton == 1 && clicks >=-8) {
			clicks -- ;
			nuevapos = Items.transform.position.x - 6;
			Items.transform.position =new Vector3(nuevapos,Items.transform.position.y,Items.transform.position.z);
		}
		if (tipoboton == 2 && clicks <=9) {
			clicks ++;
			nuevapos = Items.transform.position.x + 6;
			Items.transform.position =new Vector3(nuevapos,Items.transform.position.y,Items.transform.position.z);
		}
	}
	void OnMouseUp()
	{
		gameObject.renderer.enabled = true;
		Btn.SetActive(false);
	}
}
