using System.Linq;
using GameServer;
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

	/// <summary>An active object of that name (or path) is in the scene.</summary>
	public static bool Visible(string nombre) { return GameObject.Find(nombre) != null; }

	public static T Uno<T>() where T : Object { return Object.FindObjectsOfType<T>().Single(); }

	public static Vector3 Pantalla(GameObject g) { return Camera.main.WorldToScreenPoint(g.transform.position); }

	static string P(Vector3 p) { return p.x.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + p.y.ToString(System.Globalization.CultureInfo.InvariantCulture); }

	/// <summary>Presses on an object, drags across to above the target, then down onto it, and releases (a frame a step).</summary>
	public static void Arrastrar(GameObject desde, GameObject hasta)
	{
		Vector3 a = Pantalla(desde), b = Pantalla(hasta);
		Jugar("press " + P(a) + "\nmove " + P(new Vector3(b.x, a.y)) + "\nmove " + P(new Vector3(b.x, (a.y + b.y) / 2)) + "\nmove " + P(b) + "\nrelease " + P(b));
	}

	public static void Clic(GameObject g) { Jugar("click " + P(Pantalla(g))); }

	/// <summary>The game's server on this machine; R123 is a registration code, S42 a session code.</summary>
	public static ServidorJuego Servidor() { return new ServidorJuego(new[] { "R123" }, new[] { "S42" }).Iniciar(); }
}
