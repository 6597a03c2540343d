using UnityEngine;

/*
* class Notificaciones
*
* The data some notifications carry: receivers compare it as "1"/"2"/"3" or unbox it as int.
*/
public class Notificaciones
{
	public class eventosDelJuego
	{
		public const int AcabaDeResponder_INCORRECTO = 1;
		public const int AcabaDeResponder_CORRECTAMENTE = 2;
		public const int FinDelJuego = 3;
	}

	public class EstoyEnlinea
	{
		public const int Uno = 1;
		public const int Dos = 2;
		public const int Tres = 3;
	}
}
