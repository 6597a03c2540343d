/*
 * Blinks the renderer from 6 to 10 seconds after the first Update: in each one-second cycle of
 * Time.time it is visible for the first 0.8 s, and it is left hidden at the end.
 */
using UnityEngine;

public class ParpadearPedido : MonoBehaviour {

	bool ON;
	float T_ParpadeoApagado =1;
	float T_ParpadeoActivo =0.8f;
	bool varbool=true;

	void Update()
	{
		
		if (varbool)
		{

			Invoke("Iniciar",6);
			Invoke("Detener",10 );
			varbool=false;
		}
	
		
		if(ON)
		{
			Parpadeando();						
		}
	}

	void Parpadeando()
	{
		
		if(Time.time % T_ParpadeoApagado< T_ParpadeoActivo)
		{
			renderer .enabled =true;	
		}
	
		else
		{
			renderer .enabled=false;
		}
	}

	void Detener()
	{
		ON=false;
		renderer .enabled=false;
	}
	void Iniciar()
	{
		ON=true;
		
	}
}
