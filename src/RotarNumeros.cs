using UnityEngine;

public class RotarNumeros : MonoBehaviour {
	
	 public bool paraA;
	
	private ArrastrarPollos chiken;
	
	// Use this for initialization
	void Start () {
	
		
		// Needs an ArrastrarPollos on the parent. The number spins at 30 degrees per second while
		// that component's para flag is set.
		chiken = transform.parent.GetComponent(typeof(ArrastrarPollos)) as ArrastrarPollos;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		paraA = chiken.para;
		
		if(paraA)
		{
			
			transform.Rotate(Time.deltaTime * 30,0,0);
			
			
		}
			
	}
}
