// Stand-in for the host's player: `dotnet run --project stubs/Player -- SCENE [--server] [--prefs FILE] [--size WxH]`, then typed commands on standard input.
using System;
using UnityEngine;

namespace Player
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string escena = null;
			for (int i = 0; i < args.Length; i++)
			{
				switch (args[i])
				{
					case "--prefs": PlayerPrefs.Cargar(args[++i]); break;
					case "--size":
						var wh = args[++i].Split('x');
						Screen.width = int.Parse(wh[0]);
						Screen.height = int.Parse(wh[1]);
						break;
					default:
						if (!Opciones.Tomar(args, ref i)) escena = args[i];
						break;
				}
			}
			if (escena == null)
			{
				Console.Error.WriteLine("usage: Player SCENE [--server] [--prefs FILE] [--size WxH]");
				return 2;
			}
			Jugador.Iniciar(escena);
			string linea;
			while ((linea = Console.ReadLine()) != null)
				if (!Jugador.Comando(linea)) break;
			Opciones.Terminar();
			return 0;
		}
	}

	/// <summary>Options that other stand-ins add (the game server's).</summary>
	public static partial class Opciones
	{
		static partial void TomarOpcion(string[] args, ref int i, ref bool tomada);
		static partial void TerminarOpciones();
		public static bool Tomar(string[] args, ref int i)
		{
			bool tomada = false;
			TomarOpcion(args, ref i, ref tomada);
			return tomada;
		}
		public static void Terminar() { TerminarOpciones(); }
	}
}
