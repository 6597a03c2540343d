using System.Linq;
using Player;
using UnityEngine;
using Xunit;

// One engine world per process: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays a scene through the player's own entry and commands, as a user's typed session does.</summary>
static class Juego
{
	public static void Abrir(string escena)
	{
		Engine.Salida = null;
		Jugador.Iniciar(escena);
	}

	public static void Jugar(string comandos) { Jugador.Comandos(comandos); }

	public static bool Registro(string linea) { return Engine.Registro.Contains(linea); }

	public static string Estado() { return Engine.Estado(); }

	public static T Uno<T>() where T : Object { return Object.FindObjectsOfType<T>().Single(); }
}
