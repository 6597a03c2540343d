// Stand-in for the host's player: `dotnet run --project stubs/Player -- SCENE [--server [--codes C,..] [--sessions S,..] [--users U:P,..]] [--prefs FILE] [--size WxH]`, then typed commands on standard input.
using System;
using UnityEngine;

namespace Player
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string escena = null;
			bool servidor = false;
			string[] codigos = new string[0], sesiones = new string[0];
			var usuarios = new System.Collections.Generic.Dictionary<string, string>();
			for (int i = 0; i < args.Length; i++)
			{
				switch (args[i])
				{
					case "--prefs": PlayerPrefs.Cargar(args[++i]); break;
					case "--size":
						var wh = args[++i].Split('x');
						// This stub lets the player set Screen.width and Screen.height directly
						// from --size; in Unity both are read-only, and the size changes through
						// Screen.SetResolution.
						Screen.width = int.Parse(wh[0]);
						Screen.height = int.Parse(wh[1]);
						break;
					case "--server": servidor = true; break;
					case "--codes": codigos = args[++i].Split(','); break;
					case "--sessions": sesiones = args[++i].Split(','); break;
					case "--users":
						foreach (var u in args[++i].Split(','))
							usuarios[u.Split(':')[0]] = u.Split(':')[1];
						break;
					default: escena = args[i]; break;
				}
			}
			if (escena == null)
			{
				Console.Error.WriteLine("usage: Player SCENE [--server] [--prefs FILE] [--size WxH]");
				return 2;
			}
			GameServer.ServidorJuego juego = null;
			if (servidor)
			{
				juego = new GameServer.ServidorJuego(codigos, sesiones).Iniciar();
				foreach (var u in usuarios)
					juego.Usuarios[u.Key] = new System.Collections.Generic.Dictionary<string, string> { { "usuario", u.Key }, { "contrasena", u.Value } };
				Console.Error.WriteLine("server on " + juego.Host);
			}
			Jugador.Iniciar(escena);
			string linea;
			while ((linea = Console.ReadLine()) != null)
				if (!Jugador.Comando(linea)) break;
			if (juego != null) juego.Dispose();
			return 0;
		}
	}
}
