using UnityEngine;

public class DestruirDomino: MonoBehaviour {

	public static bool  OnOff;


	// Use this for initialization
	void Start () {
		OnOff = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Setting the static flag removes every object that carries this script on its next
		// Update. Each Start clears it, so a new instance resets it for all.
		if(OnOff)
		{		
			
			Destroy(this.gameObject);
			
		}
		
	}
}
