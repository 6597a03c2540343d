/*
 * On click, posts "ReactivarcupcakesC1" with the inspector-set tipo as its data when tipo is 1 to
 * 4; any other tipo posts nothing.
 */
using UnityEngine;

public class AuxiliarActivarc1 : MonoBehaviour 
{
    
    public int tipo = 0;

	

	void Start () 
	{

	}
	
	void OnMouseDown()
	{
        // Activacupcakesc1 acts only on 1, so tipo 2 to 4 reach its handler with no effect.
        if(tipo == 1)
		NotificationCenter.DefaultCenter().PostNotification(this, "ReactivarcupcakesC1", 1);
		
		if(tipo == 2)
		NotificationCenter.DefaultCenter().PostNotification(this, "ReactivarcupcakesC1", 2);
		if(tipo == 3)
		NotificationCenter.DefaultCenter().PostNotification(this, "ReactivarcupcakesC1", 3);
		if(tipo == 4)
		NotificationCenter.DefaultCenter().PostNotification(this, "ReactivarcupcakesC1", 4);
	}
	
}
