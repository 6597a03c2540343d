// Stand-in for the EmpacadoraCupcakes scene file: the belt with its cupcake and line generators, the three boxes with their 18 slots, the send, packing, motorbike and continue/retry pieces, timer, score, hearts and HUD.
using UnityEngine;

namespace Player
{
	public static partial class Escenas
	{
		static GameObject Apagado(string nombre, float x = 0, float y = 0, GameObject padre = null)
		{
			var g = Objeto(nombre, x, y, padre);
			g.SetActive(false);
			return g;
		}

		static TextMesh Letrero(string nombre, float x, float y, string texto = "")
		{
			var t = Objeto(nombre, x, y).AddComponent<TextMesh>();
			t.text = texto;
			return t;
		}

		/// <summary>A prefab that moves by its Rigidbody2D (no gravity) and is hit by its box.</summary>
		static GameObject Movil(string nombre, float ancho = 1, float alto = 1, bool gatillo = false)
		{
			var g = Engine.Prefab(nombre);
			g.AddComponent<SpriteRenderer>().sprite = Arte<Sprite>(nombre);
			g.AddComponent<Rigidbody2D>().gravityScale = 0;
			var c = g.AddComponent<BoxCollider2D>();
			c.size = new Vector2(ancho, alto);
			c.isTrigger = gatillo;
			return g;
		}

		[Escena("EmpacadoraCupcakes")]
		static void EmpacadoraCupcakes()
		{
			var camara = Camara();
			Hud("EmpacadoraCupcakes");

			// Hearts, score and the end menu.
			Vidas<vidasCupcakes>("EmpacadoraCupcakes");
			var puntos = Objeto("Puntuacion", 0, 0).AddComponent<PuntuacionCupcakes>();
			puntos.marcador = Letrero("Marcador", 2, 4.4f);
			puntos.marcador2 = Letrero("MarcadorFinal", 0, 1);

			// The belt: cupcakes come from the left and are destroyed at the right end.
			var generador = Objeto("GenedorCupcakes", -9, 2.5f).AddComponent<GenedorCupcakes>();
			generador.cam = camara;
			generador.ObjetoGenerar = new Transform[8];
			for (int i = 0; i < 8; i++)
			{
				var cupcake = Movil("Cupcake" + (i + 1));
				Rellenar(cupcake.AddComponent<TomarMoverObjeto>()).tipodecupcake = i + 1;
				generador.ObjetoGenerar[i] = cupcake.transform;
			}
			var destructor = Objeto("DestruirObjetos", 10, 2.5f);
			destructor.AddComponent<BoxCollider2D>().size = new Vector2(1, 4);
			destructor.GetComponent<BoxCollider2D>().isTrigger = true;
			destructor.AddComponent<DestruirObjetosCupcakes>();
			var lineas = Apagado("GeneradorLineas", -9, 1.8f);
			var linea = Engine.Prefab("LineaBanda");
			linea.AddComponent<SpriteRenderer>();
			linea.AddComponent<Rigidbody2D>().gravityScale = 0;
			linea.AddComponent<moverlineabandat>();
			var banda = lineas.AddComponent<movenbandatransportadora>();
			banda.cam = camara;
			banda.ObjetoGenerar = new[] { linea.transform };

			// The boxes and their slots (poscaja with the slot's place in the box).
			var cajas = new GameObject[3];
			int[] huecos = { 4, 6, 8 };
			var activar = Objeto("Activacupcakesc1", 0, 0).AddComponent<Activacupcakesc1>();
			for (int c = 0; c < 3; c++)
			{
				cajas[c] = Apagado("Caja" + (c + 1), 0, -2.5f);
				for (int h = 0; h < huecos[c]; h++)
				{
					float x = (h % 4 - 1.5f) * 2, y = h < 4 ? -1.5f : -3.5f;
					if (c == 1) { x = (h - 2.5f) * 2; y = -2; }
					var hueco = Objeto("Caja" + (c + 1) + "P" + (h + 1), x, y, cajas[c]);
					var col = hueco.AddComponent<BoxCollider2D>();
					col.size = new Vector2(1.2f, 1.2f);
					col.isTrigger = true;
					hueco.AddComponent<poscaja>().PosMatrizCaja = h;
					typeof(Activacupcakesc1).GetField(hueco.name).SetValue(activar, hueco);
				}
			}
			for (int tipo = 1; tipo <= 4; tipo++) Boton("Reactivar" + tipo, 8.5f, -4.5f + tipo).AddComponent<AuxiliarActivarc1>().tipo = tipo;

			// Send, packing and the motorbike.
			var fondoEnviar = Objeto("FondoEnviar", 7, -2);
			fondoEnviar.AddComponent<SpriteRenderer>().enabled = false;
			var enviar = Boton("Enviar", 7, -2, null, 1.5f, 1);
			enviar.GetComponent<SpriteRenderer>().enabled = false;
			enviar.GetComponent<BoxCollider2D>().enabled = false;
			enviar.AddComponent<AudioSource>();
			var envio = Rellenar(enviar.AddComponent<EnviarpedidoCupcakes>());
			envio.Fondoboton = fondoEnviar;
			var moto = Objeto("Motociclista", -7, -3);
			moto.AddComponent<Animator>();
			moto.AddComponent<AnimMotociclista>();
			var continuar = Boton("Continuar", 0, 0, null, 2, 1);
			continuar.AddComponent<ContinuarReintentar>().numeroboton = 1;
			continuar.SetActive(false);
			var reintentar = Boton("Reintentar", 0, 0, null, 2, 1);
			reintentar.AddComponent<ContinuarReintentar>().numeroboton = 2;
			reintentar.SetActive(false);
			var cerrada = Boton("CajaCerrada", 0, -2.5f, null, 4, 3);
			cerrada.AddComponent<AudioSource>();
			var cierre = Rellenar(cerrada.AddComponent<Cajaxerrada>());
			cierre.soporte = Objeto("Soporte", 0, -4);
			cierre.EnviarPedidoAnima = Apagado("EnviarPedidoAnima");
			cierre.Btncontinuar = continuar;
			cierre.Btnenviar = enviar;
			cerrada.SetActive(false);
			Objeto("Caja", 0, 0).AddComponent<Caja>();

			// Timer and the general controller, both started by the intro.
			var reloj = Apagado("Temporizador");
			reloj.AddComponent<TemporizadorCupcakes>().tiempotext = Letrero("Tiempo", -2, 4.4f);
			var banda0 = Objeto("BandaDetenida", 0, 2.5f);
			var control = Apagado("ControlGeneralCupcakes").AddComponent<ControlGeneralCupcakes>();
			control.bien = Apagado("bien");
			control.mal = Apagado("mal");
			control.pedidos = new GameObject[12];
			for (int i = 0; i < 12; i++) control.pedidos[i] = Apagado("Pedido" + (i + 1), -6, 0);
			control.Caja1 = cajas[0];
			control.caja2 = cajas[1];
			control.caja3 = cajas[2];
			control.Reintentar = reintentar;
			control.temporizador = reloj;
			control.letraspedido = Objeto("LetrasPedido", -6, 1);
			control.cajacerrada = cerrada;
			control.empacador = Apagado("Empacador");
			control.bandadetenida = banda0;
			control.findeljuego = Apagado("FinDelJuego");

			var intro = Objeto("AnimainicionivelCupcakes", 0, 0).AddComponent<AnimainicionivelCupcakes>();
			intro.nivel = new GameObject[12];
			for (int i = 0; i < 12; i++) intro.nivel[i] = Apagado("Nivel" + (i + 1), 0, 0, intro.gameObject);
			intro.Controlgeneral = control.gameObject;
			intro.temporizador = reloj;
			intro.bandadetenida = banda0;
			intro.generadorlineas = lineas;
			intro.lineas = Apagado("Lineas");
			intro.animacion = Apagado("AnimacionInicio");
			intro.animacionfinjuego = Apagado("AnimacionFinJuego");
		}
	}
}
