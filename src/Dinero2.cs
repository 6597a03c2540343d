using UnityEngine;

public class Dinero2 : MonoBehaviour {


	public static int Dinp1;
	int Din2;

	void Start ()
	{
		
	
		// The upper bound of the integer Random.Range is exclusive, so the amount is between 1 and
		// 8.
		Din2=Random.Range(1,9);
		
		// The value is stored in a static field so other scripts can read it; it is overwritten
		// each time a Dinero2 starts.
		Dinp1=Din2;
	
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
