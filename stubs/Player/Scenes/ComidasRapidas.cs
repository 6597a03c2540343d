// Stand-in for the Game-comidasrapidas scene file: the customers of the 14 levels, the food buttons and their item generator, soda machines, bags with their slots, the register keys, receipt, recycling bin, triggers, level banner, score, hearts and HUD.
using UnityEngine;

namespace Player
{
	public static partial class Escenas
	{
		[Escena("Game-comidasrapidas")]
		static void ComidasRapidas()
		{
			var camara = Camara();
			Hud("Game-comidasrapidas");
			var final = Vidas<vidasJalbevo>("Game-comidasrapidas").menu4;
			var puntos = Objeto("PuntajeJalbevo", 0, 0).AddComponent<PuntajeJalbevo>();
			puntos.marcador = Letrero("Marcador", 2, 4.4f);
			puntos.marcador2 = Letrero("MarcadorFinal", 0, 1);

			// Customers walk in from the right, stop at "Detener" and leave through "NextLevel".
			var detener = Objeto("Detener", 3, 1.5f);
			detener.tag = "Detener";
			detener.AddComponent<BoxCollider2D>().isTrigger = true;
			var siguiente = Objeto("NextLevel", -10, 1.5f);
			siguiente.tag = "NextLevel";
			siguiente.AddComponent<BoxCollider2D>().isTrigger = true;
			var clientes = Objeto("Losclientes", 0, 0);
			var control = Objeto("CtrlGeneralcomidasrapidas", 0, 0);
			control.AddComponent<AudioSource>();
			var ctrl = control.AddComponent<CtrlGeneralcomidasrapidas>();
			ctrl.Clientes = new GameObject[14];
			for (int i = 0; i < 14; i++)
			{
				var cliente = Boton("Cliente" + (i + 1), 9, 1.5f, clientes, 1.5f, 3);
				cliente.tag = "Cliente";
				cliente.AddComponent<Rigidbody2D>().gravityScale = 0;
				cliente.AddComponent<Animator>();
				var mover = cliente.AddComponent<MoverclientesJalbevo>();
				mover.moviendose = true;
				mover.Globotexto = Apagado("Globotexto", 7, 3.5f, cliente);
				cliente.SetActive(false);
				ctrl.Clientes[i] = cliente;
			}
			clientes.SetActive(false);

			// Food buttons in a row the arrows scroll, and the generator of the items they ask for.
			var items = Objeto("Items", 0, 0);
			for (int t = 1; t <= 20; t++)
			{
				var b = Boton("Comida" + t, -9 + t, -4.2f, items, 0.9f, 0.9f);
				b.AddComponent<Aldarclick>().tipocomida = t;
				Apagado("BotonOprimido", -9 + t, -4.2f, b);
			}
			for (int tipo = 1; tipo <= 2; tipo++)
			{
				var flecha = Boton(tipo == 1 ? "FlechaIzquierda" : "FlechaDerecha", tipo == 1 ? -8.5f : 8.5f, -3.2f);
				Apagado("btn2", flecha.transform.position.x, -3.2f, flecha);
				var mover = flecha.AddComponent<MoverItemsJalbevo>();
				mover.tipoboton = tipo;
				mover.Items = items;
			}
			// No collision response here: items get no gravity, so they stay where they appear.
			System.Func<int, GameObject> item = t =>
			{
				var p = Movil("Item" + t, 0.8f, 0.8f);
				p.AddComponent<TomarobjetoJalbevo>().TipoComidaRapida = t;
				return p;
			};
			var generador = Objeto("GeneradorPedidosJalbevo", -4, -1.5f).AddComponent<GeneradorPedidosJalbevo>();
			generador.cam = camara;
			generador.ObjetoGenerar = new Transform[20];
			for (int t = 1; t <= 20; t++) generador.ObjetoGenerar[t - 1] = item(t).transform;
			var sodas = new[] { item(21), item(22), item(23) };
			for (int s = 0; s < 3; s++)
			{
				var maquina = Boton("Gaseosa" + (s + 1), -7.5f + s, -1.2f, null, 0.8f, 1.2f).AddComponent<GeneradorGaseosa>();
				maquina.obj = sodas;
				maquina.tipogaseo = s;
				maquina.AnimacionesVaso = new GameObject[3];
				maquina.Vaso = new GameObject[3];
				for (int v = 0; v < 3; v++)
				{
					maquina.AnimacionesVaso[v] = Apagado("AnimacionVaso" + (v + 1), maquina.transform.position.x, -2, maquina.gameObject);
					maquina.Vaso[v] = Apagado("Vaso" + (v + 1), maquina.transform.position.x, -2, maquina.gameObject);
				}
			}

			// The bags (2 to 5 slots) and their receipts.
			ctrl.Bolsas = new GameObject[4];
			ctrl.facturabolsa = new GameObject[4];
			for (int b = 0; b < 4; b++)
			{
				var bolsa = Objeto("Bolsa" + (b + 1), 0, -2);
				bolsa.AddComponent<SpriteRenderer>();
				var c = bolsa.AddComponent<BoxCollider2D>();
				c.size = new Vector2(2.5f, 1.5f);
				c.isTrigger = true;
				c.enabled = false;
				bolsa.AddComponent<TomarBolsa>();
				for (int h = 0; h < b + 2; h++)
				{
					var hueco = Objeto("Hueco" + (h + 1), -0.6f * (b + 1) + 1.2f * h, -2, bolsa);
					hueco.AddComponent<BoxCollider2D>().isTrigger = true;
					hueco.AddComponent<LlevarObjA1PosicionenLaCaja>().PosMatrizBolsa = h + 1;
				}
				ctrl.facturabolsa[b] = Apagado("Factura", 0, -1.5f, bolsa);
				bolsa.SetActive(false);
				ctrl.Bolsas[b] = bolsa;
			}
			ctrl.Chulos = new GameObject[47];
			for (int i = 0; i < 47; i++) ctrl.Chulos[i] = Apagado("Chulo" + (i + 1), -6, 2);
			ctrl.animX = Apagado("animX", 0, 0);
			ctrl.Flechafactura = Apagado("Flechafactura", 5, 0);
			ctrl.Animchulito = Apagado("Animchulito", 0, 0);

			// The register: digit keys 0..9, Enter (10) and erase (12).
			var registradora = Objeto("Registradora", 6, -1.5f);
			for (int n = 0; n <= 12; n++)
			{
				if (n == 11) continue;
				var tecla = Boton(n == 10 ? "Enter" : n == 12 ? "Borrar" : "Tecla" + n, 5 + (n % 3) * 1.1f, 0.5f - (n / 3) * 0.9f, registradora, 0.9f, 0.7f);
				tecla.AddComponent<RegistradoraClick>().numeroboton = n;
				Apagado("BtnPresionado", tecla.transform.position.x, tecla.transform.position.y, tecla);
			}
			registradora.SetActive(false);
			ctrl.registradora = registradora;
			ctrl.BtnEnterFactura = registradora.transform.Find("Enter").gameObject;
			ctrl.Texregistradora = Letrero("TextoRegistradora", 6, 1.5f);
			var recibo = Objeto("ReciboFacturas", 0, 2.5f);
			recibo.AddComponent<Animator>();
			var facturas = recibo.AddComponent<ReciboFacturas>();
			facturas.PrecioItems = new GameObject[5];
			for (int i = 0; i < 5; i++)
			{
				facturas.PrecioItems[i] = Objeto("Precio" + (i + 1), -1 + 0.5f * i, 2.5f, recibo);
				facturas.PrecioItems[i].AddComponent<SpriteRenderer>();
			}
			facturas.SpritePrecioItems = Artes<Sprite>("precio", 24);

			var reciclaje = Boton("Reciclaje", 8.89f, -1, null, 1, 1.5f);
			reciclaje.AddComponent<Rigidbody2D>().gravityScale = 0;
			Objeto("basuraCR_1", 8.89f, -1, reciclaje).AddComponent<Animator>();
			var destruir = Apagado("DestruirItems", 8.89f, -1, reciclaje);
			destruir.AddComponent<BoxCollider2D>().isTrigger = true;
			destruir.AddComponent<DestruirItems>();
			reciclaje.AddComponent<Reciclaje>().DestruirItems = destruir;
			ctrl.reciclaje = reciclaje;

			var niveles = Objeto("AnimNiveles", 0, 0).AddComponent<AnimNiveles>();
			niveles.numeroNivel = new GameObject[5];
			for (int i = 0; i < 5; i++) niveles.numeroNivel[i] = Apagado("NumeroNivel" + (i + 1), 0, 0, niveles.gameObject);
			niveles.Losclientes = clientes;
			niveles.VentanaAnim = Apagado("VentanaAnim", 7, 1.5f);
			niveles.VentanaAbierta = Apagado("VentanaAbierta", 7, 1.5f);
			niveles.VentanaCerrada = Objeto("VentanaCerrada", 7, 1.5f);
			niveles.AnimFinal = Apagado("AnimFinal", 0, 0);
			niveles.imaAnim = Apagado("imaAnim", 0, 0, niveles.gameObject);
			niveles.Menupuntaje = final;
		}
	}
}
