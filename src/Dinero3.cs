using UnityEngine;

public class Dinero3 : MonoBehaviour {


	public static int Dinp2;
	int Din2;

	void Start ()
	{
		
		
		// Same range as Dinero2: from 1 to 8, because the upper bound of 9 is exclusive.
		Din2=Random.Range(1,9);
		
		// Kept in a static field for other scripts, and replaced whenever another Dinero3 starts.
		Dinp2=Din2;
		
	

		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
