// Stand-in for the menuprincipalTuto scene file: the home of the mini-games and its quit button.
using UnityEngine;

namespace Player
{
	public static partial class Escenas
	{
		[Escena("menuprincipalTuto")]
		static void menuprincipalTuto()
		{
			Camara();
			Script<Salir>("Salir", 7.5f, 4).gameObject.AddComponent<BoxCollider2D>();
		}
	}
}
