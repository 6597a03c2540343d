using UnityEngine;

public class DestruirAsador : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		NotificationCenter.DefaultCenter().AddObserver(this, "Destruirme");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	// Destruir
	
	public void Destruirme (Notification notification)
	{	
		int valor = (int)notification.data;
		
		if(valor == 1)
		{
			Destroy(gameObject);	
		}
		
	}
	
	
	
	
}
