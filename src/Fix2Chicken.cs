using UnityEngine;

public class Fix2Chicken : MonoBehaviour {
	
	 ArrastrarPollos  ArrastrarPollosScript;
	
	bool fixer;
	
	// Update is called once per frame
	void Update () {
	
		// Once the chicken is on the scale, it is pinned to a fixed spot every frame, which
		// overrides any dragging.
		if(fixer)
		{
			
			transform.position = new Vector3(-0.45f,0.90f,0);
		}
		
	}
	
	
	/// <summary>
	/// Posts the weight from the ArrastrarPollos on this same object. Each new trigger entry with
	/// the scale posts it again.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		
		if(col.tag == "scale")
		{
			
			ArrastrarPollosScript  = GetComponent<ArrastrarPollos>();
			
			
			
			fixer = true;
			
			// envia los datos del peso del pollo terminado al script de scale
			NotificationCenter.DefaultCenter().PostNotification(this, "RecibirPeso", ArrastrarPollosScript.peso);
		}
		
		
		
		
	}
	
	
	
}
