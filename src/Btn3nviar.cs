using UnityEngine;

public class Btn3nviar : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{
		// The send button; asks the controller to check the current cake and price.
		NotificationCenter.DefaultCenter().PostNotification(this,"CorrectoincorrectoT",1);
		
	}
}
