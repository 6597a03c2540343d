// Stand-in for the Home and menuprincipalTuto scene files (a button per game over a row that the arrows scroll, the centre trigger that enlarges items, the quit button) and for the game HUD that every game's scene file holds.
using UnityEngine;

namespace Player
{
	public static partial class Escenas
	{
		/// <summary>The scenes of the mini-games, in the order the home shows them.</summary>
		public static readonly string[] Juegos = {
			"EmpacadoraCupcakes", "Tortas", "RestauranteCarnes", "Peaje", "Game-comidasrapidas", "Maiz", "Pollos", "Tetris",
			"granjadivisiongame", "Gamegranja", "tapMathRestas", "ejerciciosPrimero", "CargandoQuienpesamas", "RotaRota", "Tutifri",
			"Gamepotencia", "Burbujas", "OPERAMAT", "Regla", "iniciobus" };

		/// <summary>A clickable sprite (SpriteRenderer and BoxCollider2D).</summary>
		static GameObject Boton(string nombre, float x, float y, GameObject padre = null, float ancho = 1, float alto = 1)
		{
			var g = Objeto(nombre, x, y, padre);
			g.AddComponent<SpriteRenderer>().sprite = Arte<Sprite>(nombre);
			g.AddComponent<BoxCollider2D>().size = new Vector2(ancho, alto);
			return g;
		}

		static void Menu(bool tutorial)
		{
			Camara();
			var items = Objeto("Items", 0, 0);
			for (int i = 0; i < Juegos.Length; i++)
			{
				// Item i stands 6 units a step from the centre, so the arrows' 9 steps one way and 10 the other reach every game.
				var b = Boton(Juegos[i], 6 * (i - 10), 0, items, 3, 3);
				if (tutorial)
				{
					b.AddComponent<ClickIraJuego>().NombreScenaJuego = Juegos[i];
					Objeto("icon", b.transform.position.x, 0, b).SetActive(false);
				}
				else b.AddComponent<cargarJuegoMJ>().nombreDelJuego = Juegos[i];
			}
			for (int tipo = 1; tipo <= 2; tipo++)
			{
				var flecha = Boton(tipo == 1 ? "FlechaIzquierda" : "FlechaDerecha", tipo == 1 ? -8 : 8, 0);
				Objeto("btn", flecha.transform.position.x, 0, flecha).SetActive(false);
				var mover = flecha.AddComponent<MoverItemsHome>();
				mover.tipoboton = tipo;
				mover.Items = items;
			}
			var centro = Objeto("Centro", 0, 0);
			centro.AddComponent<BoxCollider2D>().isTrigger = true;
			centro.AddComponent<Rigidbody2D>().isKinematic = true;
			centro.AddComponent<ScalarObjetosmenu>();
			Boton("Irmenututo", 0, -4).AddComponent<Irmenututo>().Scena = tutorial ? "Home" : "menuprincipalTuto";
		}

		[Escena("Home")]
		static void Home() { Menu(false); }

		[Escena("menuprincipalTuto")]
		static void menuprincipalTuto()
		{
			Menu(true);
			Boton("Salir", 7.5f, 4).AddComponent<Salir>();
		}

		/// <summary>The HUD of a game: home, restart, pause with its menu and black screen, music toggle.</summary>
		static void Hud(string juego)
		{
			Boton("IrHome", -8.2f, 4.4f).AddComponent<IrHome>();
			Boton("Reiniciar", -7f, 4.4f).AddComponent<reiniciar>().nombreJuego = juego;
			var sonido = Boton("Sonido", -4.6f, 4.4f);
			sonido.AddComponent<AudioSource>().clip = Arte<AudioClip>("musica");
			var volup = Objeto("VolUp", -4.6f, 4.4f, sonido);
			var volmute = Objeto("VolMute", -4.6f, 4.4f, sonido);
			volmute.SetActive(false);
			var musica = sonido.AddComponent<sonidos>();
			musica.volup = volup;
			musica.volmute = volmute;
			var negra = Objeto("PantallaNegra", 0, 0);
			negra.AddComponent<SpriteRenderer>();
			negra.SetActive(false);
			var menu = Objeto("MenuPausa", 0, 0);
			var continuar = Boton("Continuar", 0, 0, menu, 2, 1).AddComponent<Continuar>();
			continuar.menuPausa = menu;
			continuar.pantallaNegra = negra;
			continuar.sonidoFondo = sonido;
			continuar.volmute = volmute;
			menu.SetActive(false);
			var pausa = Boton("Pausa", -5.8f, 4.4f).AddComponent<Pausa>();
			pausa.imagenVolmute = volmute;
			pausa.pantallaNegra = negra;
			pausa.sonidoFondo = sonido;
			pausa.menuPausa = menu;
		}

		/// <summary>A game's lives script with its three hearts, its end menu and black screen, and the HUD buttons it hides
		/// (the fields corazon_1..3, menu4, Pnegra, btnsonido and btnpausa that these scripts share).</summary>
		static T Vidas<T>(string juego, string menu = "MenuPuntaje") where T : Component
		{
			var v = Objeto("Vidas", 0, 0).AddComponent<T>();
			for (int i = 1; i <= 3; i++) typeof(T).GetField("corazon_" + i).SetValue(v, Objeto("Corazon" + i, 4 + i, 4.4f));
			typeof(T).GetField("menu4").SetValue(v, MenuFinal(juego, menu));
			typeof(T).GetField("Pnegra").SetValue(v, Apagado("PantallaNegraFinal"));
			typeof(T).GetField("btnsonido").SetValue(v, GameObject.Find("Sonido"));
			typeof(T).GetField("btnpausa").SetValue(v, GameObject.Find("Pausa"));
			return v;
		}

		/// <summary>The games whose statics reiniciar resets.</summary>
		static readonly string[] ConReinicio = { "EmpacadoraCupcakes", "RestauranteCarnes", "Peaje", "Game-comidasrapidas", "Pollos",
			"granjadivisiongame", "Tutifri", "Gamepotencia", "OPERAMAT" };

		/// <summary>The end-of-game score menu (inactive until the game shows it), with its replay button in front of the
		/// play field: reiniciar where it resets the game's statics, else BotonReiniciarTMarket.</summary>
		static GameObject MenuFinal(string juego, string nombre = "MenuPuntaje")
		{
			var menu = Objeto(nombre, 0, 0);
			var volver = Boton("Volver a jugar", 0, -2, menu, 2, 1);
			volver.transform.position = new Vector3(0, -2, -5);
			if (System.Array.IndexOf(ConReinicio, juego) >= 0) volver.AddComponent<reiniciar>().nombreJuego = juego;
			else volver.AddComponent<BotonReiniciarTMarket>().nombreJuego = juego;
			menu.SetActive(false);
			return menu;
		}
	}
}
