// Stand-in for the powers (Gamepotencia) and bubbles (Burbujas) scene files: four levels of three rows of result boxes with their tray of pieces, the support and its ball, the level trigger, the saw, clock and score; ten level prefabs of bubbles, the marks, clock, score and menus; HUD.
using UnityEngine;

namespace Player
{
	public static partial class Escenas
	{
		[Escena("Gamepotencia")]
		static void Gamepotencia()
		{
			Camara();
			Hud("Gamepotencia");
			var puntos = Objeto("PuntosPotenciacion", 0, 0).AddComponent<PuntosPotenciacion>();
			puntos.marcador = Letrero("Marcador", 2.5f, 4.4f);
			puntos.marcador2 = Letrero("MarcadorFinal", 0, 1);
			puntos.chulopotenc = Apagado("chulo");
			puntos.Xpotenc = Apagado("X");

			var soporte = Objeto("Sostenercuadros", 6, 0.4f);
			soporte.AddComponent<BoxCollider2D>().size = new Vector2(1.2f, 0.2f);
			var paso = Objeto("PasardeNivel", 8, -3);
			paso.AddComponent<BoxCollider2D>().isTrigger = true;
			paso.GetComponent<BoxCollider2D>().size = new Vector2(1, 1);
			paso.AddComponent<PasardeNivel>();

			var control = Objeto("CtrlGeneralPotenciacion", 0, 0).AddComponent<CtrlGeneralPotenciacion>();
			control.Lineas = new GameObject[12];
			control.Losniveles = new GameObject[4];
			for (int n = 0; n < 4; n++)
			{
				var nivel = Apagado("Nivel" + (n + 1));
				control.Losniveles[n] = nivel;
				int pieza = 0;
				for (int fila = 0; fila < 3; fila++)
				{
					var linea = Objeto("Linea" + (fila + 1), 0, 0, nivel);
					control.Lineas[3 * n + fila] = linea;
					int b = n + fila + 2;
					for (int e = 1; e <= 4; e++)
					{
						int valor = (int)Mathf.Pow(b, e);
						var cuadro = Objeto("Cuadro" + e, -3 + 1.5f * (e - 1), 2.5f - 1.3f * fila, linea);
						var c = cuadro.AddComponent<BoxCollider2D>();
						c.size = new Vector2(1, 1);
						c.isTrigger = true;
						var cr = cuadro.AddComponent<CuadroResultado>();
						cr.RespuestaComparar = valor;
						cr.EnquelineaEstoy = fila + 1;
						var resultado = Objeto("Resultado" + valor + "_" + (fila + 1), -7.5f + 1.2f * pieza++, -3.5f, nivel);
						resultado.AddComponent<SpriteRenderer>();
						resultado.AddComponent<BoxCollider2D>().size = new Vector2(0.8f, 0.8f);
						resultado.AddComponent<Rigidbody2D>().gravityScale = 0;
						resultado.AddComponent<MoverResultado>().tipoRespuesta = valor;
						resultado.AddComponent<TextMesh>().text = valor.ToString();
					}
				}
				// The level's ball rests on the support; when the support goes it falls into the level trigger.
				var bola = Objeto("Bola", 8, 1, nivel);
				bola.tag = "Respawn";
				bola.AddComponent<CircleCollider2D>().radius = 0.3f;
				bola.AddComponent<Rigidbody2D>();
			}
			soporte.transform.position = new Vector3(8, 0.4f, 0);
			control.Sostenercuadros = soporte;
			control.imgnexlevel = Apagado("imgnexlevel");
			control.imgnivel1 = Objeto("imgnivel1", 0, 0);
			control.Elreloj = Reloj("Reloj", -6, 4.2f).gameObject;
			control.MenuPuntaje = MenuFinal("Gamepotencia");
			control.pantallanegra = Apagado("PantallaNegraFinal");
			control.AnimSierra = Apagado("AnimSierra", 0, 3.5f);
		}

		static readonly int[] BurbujasPorNivel = { 4, 3, 5, 4, 1, 4, 6, 3, 4, 5 };

		[Escena("Burbujas")]
		static void Burbujas()
		{
			Camara();
			Hud("Burbujas");
			var estallido = Engine.Prefab("Estallido");
			estallido.AddComponent<SpriteRenderer>();
			estallido.AddComponent<BurstDestroyer>();
			var control = Objeto("CtrlBurbujas", 0, 0).AddComponent<CtrlBurbujas>();
			control.Nivel = 1;
			control.Equis = Apagado("Equis");
			control.Chulos = Apagado("Chulos");
			control.Reloj = Reloj("Reloj", -6, 4.2f).gameObject;
			control.Reloj.SetActive(false);
			control.sub1 = Apagado("sub1");
			control.Pnegra = Apagado("PantallaNegraFinal");
			control.menupuntaje = MenuFinal("Burbujas");
			control.MarcadorEquis = Letrero("Equises", 4, 4.4f);
			control.Marcadorchulos = Letrero("Chulos", 5, 4.4f);
			control.Marcadorpuntaje = Letrero("Marcador", 2.5f, 4.4f);
			// Each level: the bubbles that answer right (DatEnviar 1) and two that do not.
			control.Niveles = new GameObject[10];
			for (int n = 0; n < 10; n++)
			{
				var nivel = Engine.Prefab("Nivel" + (n + 1));
				nivel.tag = "Respawn";
				int bien = BurbujasPorNivel[n];
				for (int i = 0; i < bien + 2; i++)
				{
					var burbuja = Boton(i < bien ? "Bien" + (i + 1) : "Mal" + (i - bien + 1), -7 + 1.6f * i, i % 2 == 0 ? 1 : -1, nivel);
					var b = burbuja.AddComponent<BurAnim>();
					b.obj = new[] { estallido };
					b.DatEnviar = i < bien ? 1 : 2;
				}
				control.Niveles[n] = nivel;
			}
		}
	}
}
