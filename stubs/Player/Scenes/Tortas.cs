// Stand-in for the cakes scene file (Tortas): start button, fruit generators, the three cakes with their fruit silhouettes, price digits and buttons, send, orders, clock, score, hearts and HUD.
using System.Collections.Generic;
using UnityEngine;

namespace Player
{
	public static partial class Escenas
	{
		static readonly string[] Frutas = { "Fresa", "Kiwii", "trufa", "Cherry", "blueberry", "Crema" };

		/// <summary>A clock of 60 marks (Tiemporeloj), as the games that share it hold it.</summary>
		static Tiemporeloj Reloj(string nombre, float x, float y, GameObject padre = null)
		{
			var reloj = Objeto(nombre, x, y, padre).AddComponent<Tiemporeloj>();
			reloj.relojes = new GameObject[60];
			for (int i = 0; i < 60; i++) reloj.relojes[i] = Apagado("marca" + (i + 1), x, y, reloj.gameObject);
			return reloj;
		}

		[Escena("Tortas")]
		static void Tortas()
		{
			Camara();
			Hud("Tortas");
			var negra = Apagado("PantallaNegraFinal");
			var vidas = Objeto("VidasTortas", 0, 0).AddComponent<VidasTortas>();
			vidas.C1 = Objeto("Corazon1", 5, 4.4f);
			vidas.C2 = Objeto("Corazon2", 6, 4.4f);
			vidas.C3 = Objeto("Corazon3", 7, 4.4f);
			vidas.MenuPuntaje = MenuFinal("Tortas");
			vidas.Pantallanegra = negra;
			var puntos = Objeto("PuntosTortas", 0, 0).AddComponent<PuntosTortas>();
			puntos.marcador = Letrero("Marcador", 2, 4.4f);
			puntos.marcador2 = Letrero("MarcadorFinal", 0, 1);

			foreach (var fruta in Frutas)
			{
				var prefab = Movil(fruta, 0.5f, 0.5f);
				prefab.GetComponent<SpriteRenderer>().sprite = Arte<Sprite>(fruta);
				prefab.AddComponent<ArrastrarFrutas>();
				var g = Boton("Generador" + fruta, -7.5f, 3 - 1.2f * System.Array.IndexOf(Frutas, fruta));
				g.AddComponent<Generadorfrutas>().obj = new[] { prefab };
			}

			// Each cake holds enough silhouettes of every fruit that the levels using it ask for.
			var porTorta = new[]
			{
				new Dictionary<string, int> { { "Fresa", 7 }, { "Kiwii", 13 }, { "trufa", 7 }, { "Cherry", 5 }, { "Crema", 2 } },
				new Dictionary<string, int> { { "Kiwii", 17 }, { "trufa", 8 }, { "blueberry", 4 } },
				new Dictionary<string, int> { { "Fresa", 3 }, { "Kiwii", 7 }, { "trufa", 9 }, { "Cherry", 9 }, { "Crema", 2 } },
			};
			var tortas = new GameObject[3];
			for (int t = 0; t < 3; t++)
			{
				tortas[t] = Objeto("Torta" + (t + 1), 0, -1);
				int n = 0;
				foreach (var f in porTorta[t])
					for (int i = 1; i <= f.Value; i++, n++)
					{
						var silueta = Objeto(f.Key + i, -4.2f + 0.8f * (n % 10), 1.5f - 0.8f * (n / 10), tortas[t]);
						silueta.AddComponent<SpriteRenderer>().sprite = Arte<Sprite>("silueta" + f.Key);
						var c = silueta.AddComponent<BoxCollider2D>();
						c.size = new Vector2(0.7f, 0.7f);
						c.isTrigger = true;
						silueta.AddComponent<Siluetafrutas>().NomFrutaComparar = f.Key;
					}
				tortas[t].SetActive(false);
			}

			var precios = Objeto("Precios", 0, 0).AddComponent<PreciosT>();
			precios.N1 = Letrero("N1", 5.5f, -0.5f);
			precios.N2 = Letrero("N2", 6.5f, -0.5f);
			string[] botones = { "MasDecenas", "MasUnidades", "MenosDecenas", "MenosUnidades" };
			for (int i = 0; i < 4; i++) Boton(botones[i], 5.5f + i % 2, i < 2 ? 0.5f : -1.5f).AddComponent<BtnclickT>().numeroboton = i + 1;
			Boton("Enviar", 6, -2.7f, null, 1.5f, 0.8f).AddComponent<Btn3nviar>();

			var pedidos = Objeto("Pedidos", 6, 2.8f).AddComponent<GenerarPedidos>();
			pedidos.Pedidos = new GameObject[8];
			for (int i = 0; i < 8; i++)
			{
				var p = Engine.Prefab("Pedido" + (i + 1));
				p.tag = "Respawn";
				p.AddComponent<SpriteRenderer>().sprite = Arte<Sprite>("Pedido" + (i + 1));
				p.AddComponent<ParpadearPedido>();
				pedidos.Pedidos[i] = p;
			}

			var reloj = Reloj("Reloj", 3.5f, 2.8f);
			reloj.gameObject.SetActive(false);
			var control = Apagado("CtrlGeneralTortas").AddComponent<CtrlGeneralTortas>();
			control.Tortas = tortas;
			control.Pedidos = pedidos.gameObject;
			control.CtrlPrecios = precios.gameObject;
			control.Equis = Apagado("Equis");
			control.Chulos = Apagado("Chulos");
			control.Reloj = reloj.gameObject;

			var inicio = Boton("Iniciar", 0, 0, null, 4, 2).AddComponent<InicioTortas>();
			inicio.transform.position = new Vector3(0, 0, -1);
			inicio.CtrlGeneraltortas = control.gameObject;
			inicio.AnimacionIntro = Apagado("AnimacionIntro");
		}
	}
}
