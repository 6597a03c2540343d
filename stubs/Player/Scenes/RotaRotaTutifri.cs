// Stand-in for the rota-rota (RotaRota) and super tutifri (Tutifri) scene files: the coconut valve, the saw (a ring of teeth with a gap, the hole), buckets, floor and bamboo, the two time bars; the product generator, the containers of each level with their progress bars, the timer; scores, hearts, menus and HUD.
using UnityEngine;

namespace Player
{
	public static partial class Escenas
	{
		static controlTiempoBar Barra(string nombre, int numero, float y)
		{
			var barra = Objeto(nombre, 0, y).AddComponent<controlTiempoBar>();
			barra.numeroBarra = numero;
			barra.sprite = Objeto("relleno", 0, y, barra.gameObject);
			barra.sprite.transform.localScale = new Vector3(4, 0.3f, 1);
			return barra;
		}

		[Escena("RotaRota")]
		static void RotaRota()
		{
			Camara();
			Hud("RotaRota");
			var control = Objeto("CGRotaRota", 0, 0);
			control.AddComponent<AudioSource>();
			var cg = Rellenar(control.AddComponent<CGRotaRota>(), "sonidosVarios", 2);
			cg.barra = Barra("barra", 1, 4.2f).gameObject;
			cg.barraTiempo2 = Barra("barraTiempo2", 2, 3.8f).gameObject;
			cg.RelojAzulValvula = Objeto("RelojAzulValvula", -3, 4.2f);
			cg.RelojAzulValdeRojo = Objeto("RelojAzulValdeRojo", -3, 3.8f);
			cg.vidas = new GameObject[3];
			for (int i = 0; i < 3; i++) cg.vidas[i] = Objeto("Vida" + (i + 1), 5 + i, 4.4f);
			cg.textoPuntaje = Letrero("Puntaje", 2.5f, 4.4f);
			cg.menuPuntaje = Apagado("MenuPuntaje");
			cg.textoMenuPuntaje = Letrero("PuntajeFinal", 0, 1);
			cg.textoMenuPuntaje.transform.parent = cg.menuPuntaje.transform;
			Boton("Volver a jugar", 0, -2, cg.menuPuntaje, 2, 1).AddComponent<BotonReiniciarTMarket>().nombreJuego = "RotaRota";
			cg.pantallaNegra = Apagado("PantallaNegraFinal");
			cg.textoNumerodeIntentos1 = Letrero("Intentos", 7, -4.4f);
			cg.textoNumerodeIntentos2 = Letrero("IntentosFinal", 0, 0.5f);
			cg.simboloAcertar = Apagado("simboloAcertar");
			cg.simboloFallar = Apagado("simboloFallar");
			cg.transicionNivel = Apagado("transicionNivel");
			cg.letrerosNiveles = new GameObject[9];
			for (int i = 0; i < 9; i++) cg.letrerosNiveles[i] = Apagado("Letrero" + (i + 1));

			// The valve: a gate under the coconut that the "abrir" clip takes away.
			var valvula = Objeto("valvulaCocos", -0.72f, 3.4f);
			var compuerta = Objeto("Compuerta", -0.72f, 3.1f, valvula);
			compuerta.AddComponent<BoxCollider2D>().size = new Vector2(1, 0.2f);
			var mecanismo = valvula.AddComponent<Animator>();
			mecanismo.Efecto("abrir=true", () => compuerta.SetActive(false));
			mecanismo.Efecto("abrir=false", () => compuerta.SetActive(true));
			var cierre = valvula.AddComponent<cerrarMecanismosCoco>();
			cierre.mecanismoCaidaCocos = valvula;
			cierre.MecanismoCaerCoco = Arte<AnimationClip>("MecanismoCaerCoco");
			mecanismo.Evento("abrir=true", "cerrarMecanismo", 0.5f);
			mecanismo.Evento("cerrar=true", "terminarMecanismo", 0.4f);
			cg.mecanismoCaidaCocos = valvula;
			cg.valvulaCocos = valvula;

			// The coconut: a root and the falling "COCO" with its pieces.
			var cocoRaiz = Engine.Prefab("Coco");
			var coco = Objeto("coco", 0, 0, cocoRaiz);
			coco.tag = "COCO";
			coco.AddComponent<SpriteRenderer>();
			coco.AddComponent<CircleCollider2D>().radius = 0.2f;
			coco.AddComponent<Rigidbody2D>();
			var visual = coco.AddComponent<visualizadorCoco>();
			coco.AddComponent<collisionCoco>();
			visual.cocos = new GameObject[4];
			for (int i = 0; i < 4; i++)
			{
				visual.cocos[i] = Objeto(i == 0 ? "entero" : "pedazo" + i, 0, 0, coco);
				if (i >= 2) { visual.cocos[i].AddComponent<Rigidbody2D>().gravityScale = 0.5f; visual.cocos[i].SetActive(false); }
				// The broken coconut's clip ends by starting its removal.
				if (i == 2) visual.cocos[i].AddComponent<Animator>().Evento("enable", "activarDestruccion", 0.5f, coco);
			}
			var generador = Objeto("generarCococs", -0.72f, 3.5f).AddComponent<generarCococs>();
			generador.prefabCoco = cocoRaiz;
			cg.generarcocos = generador.gameObject;
			cg.GeneradorDeCocos = generador.gameObject;

			// The saw: a ring of solid teeth, each within a trigger (radius 2, centred so the coconut's fall line
			// touches it at 180 degrees), with a 120-degree gap where the hole is.
			var sierra = Objeto("Sierra", 1.28f, 0);
			sierra.AddComponent<AudioSource>();
			var girar = Rellenar(sierra.AddComponent<girarSierra>(), "sonidosSierra", 1);
			girar.textoIntentos = cg.textoNumerodeIntentos1;
			sierra.AddComponent<Animator>().Evento("enable", "moverLaSierra", 0);
			sierra.AddComponent<controlColisionSierra>();
			for (int a = 0; a < 360; a += 10)
			{
				if (a > 120 && a < 240) continue;
				double r = a * System.Math.PI / 180;
				var diente = Objeto("Diente" + a, 1.28f + 2 * (float)System.Math.Cos(r), 2 * (float)System.Math.Sin(r), sierra);
				var c = diente.AddComponent<BoxCollider2D>();
				c.size = new Vector2(0.4f, 0.4f);
				c.isTrigger = true;
				diente.AddComponent<BoxCollider2D>().size = new Vector2(0.3f, 0.3f);
				diente.AddComponent<AudioSource>();
				Rellenar(diente.AddComponent<controlColisionSierra>(), "sonidosSierra", 1);
			}
			var hueco = Objeto("HuecoSierra", 1.28f - 2, 0, sierra);
			var h = hueco.AddComponent<BoxCollider2D>();
			h.size = new Vector2(0.6f, 0.6f);
			h.isTrigger = true;
			hueco.AddComponent<AudioSource>();
			hueco.AddComponent<colisionHuegoSierra>();
			cg.giradorSierra = sierra;
			cg.huecoSierra = hueco;
			for (int lado = 0; lado < 2; lado++)
			{
				var boton = Boton(lado == 0 ? "GirarIzquierda" : "GirarDerecha", lado == 0 ? -7.5f : 7.5f, -2);
				var grados = boton.AddComponent<btGrados>();
				grados._Sierra = sierra;
				grados.valorAngulo = 30;
				grados.direccionRotacion = lado == 0 ? "izquierda" : "derecha";
				boton.AddComponent<EfectoBotonRR>();
				if (lado == 0) cg.botonesGradosIzquierda = boton; else cg.botonesGradosDerecha = boton;
			}

			// A bucket under the fall line in each level; bamboo in level 3.
			cg.nivelesJuego = new GameObject[8];
			for (int n = 0; n < 8; n++)
			{
				cg.nivelesJuego[n] = Apagado("Nivel" + (n + 1));
				var valde = Objeto("Valde", -0.72f, -3.2f, cg.nivelesJuego[n]);
				var v = valde.AddComponent<BoxCollider2D>();
				v.size = new Vector2(1.2f, 0.6f);
				v.isTrigger = true;
				valde.AddComponent<AudioSource>();
				valde.AddComponent<collisionValde>();
				if (n == 0) cg.valde = valde;
			}
			foreach (var bambu in new[] { "BambuRebote", "BambuCafe", "Bambus" })
			{
				var b = Objeto(bambu, -5 + 1.5f * System.Array.IndexOf(new[] { "BambuRebote", "BambuCafe", "Bambus" }, bambu), -1, cg.nivelesJuego[2]);
				b.AddComponent<BoxCollider2D>().isTrigger = true;
				b.AddComponent<AudioSource>();
				if (bambu == "BambuRebote") b.AddComponent<bambuReboteColision>();
				else if (bambu == "BambuCafe") b.AddComponent<colisionBambuCafe>();
				else b.AddComponent<colisionBambus>();
			}
			var niveles = Objeto("controladorNiveles", 0, 0).AddComponent<controladorNiveles>();
			niveles.Niveles = cg.nivelesJuego;
			niveles.valde = cg.valde;
			niveles.valvulaCocos = valvula;

			var piso = Objeto("LimiteInferior", 0, -4.5f);
			var p = piso.AddComponent<BoxCollider2D>();
			p.size = new Vector2(20, 0.5f);
			p.isTrigger = true;
			piso.AddComponent<colisionLimiteInferior>();
			cg.limiteInferiorJuego = piso;
			Objeto("botonControl", 0, 0).AddComponent<botonControl>().barra = cg.barra;
		}

		static readonly string[] Categorias = { "Frutas", "Verduras", "Lacteos", "Carnes", "Granos", "Dulces" };
		static readonly int[] RecipientesPorNivel = { 2, 2, 3, 4, 5, 6 };

		[Escena("Tutifri")]
		static void Tutifri()
		{
			var camara = Camara();
			Hud("Tutifri");
			// The generator first: it subscribes in Start before the controller's first post.
			var generador = Objeto("generadorProductos", -7.5f, 3).AddComponent<generadorProductos>();
			generador.cam = camara;
			generador.categorias = Categorias;
			var productos = new Transform[6];
			for (int i = 0; i < 6; i++)
			{
				var p = Movil("Producto" + Categorias[i], 0.8f, 0.8f);
				p.tag = Categorias[i];
				p.GetComponent<Rigidbody2D>().gravityScale = 0.1f;
				p.AddComponent<moverProducto>().categoriaProducto = i;
				productos[i] = p.transform;
			}
			// Each level's products: its categories.
			for (int n = 0; n < 6; n++)
			{
				var lista = new Transform[RecipientesPorNivel[n]];
				for (int i = 0; i < lista.Length; i++) lista[i] = productos[i];
				typeof(generadorProductos).GetField("ObjetoGenerarNivel" + (n + 1)).SetValue(generador, lista);
			}
			generador.ObjetoGenerar = generador.ObjetoGenerarNivel1;
			var destruir = Objeto("destruirProductST", 0, -5.5f);
			destruir.AddComponent<BoxCollider2D>().size = new Vector2(20, 1);
			destruir.GetComponent<BoxCollider2D>().isTrigger = true;
			destruir.AddComponent<destruirProductST>();

			var control = Objeto("CGsuperTutifri", 0, 0).AddComponent<CGsuperTutifri>();
			control.visualizadorPuntaje = Letrero("Puntaje", 2.5f, 4.4f);
			control.chulitoIndicador = Apagado("chulito");
			control.XsIndicador = Apagado("X");
			control.menuCorazones = new GameObject[3];
			for (int i = 0; i < 3; i++) control.menuCorazones[i] = Objeto("Corazon" + (i + 1), 5 + i, 4.4f);
			control.menuPuntaje = MenuFinal("Tutifri");
			control.textoPuntaje = Letrero("PuntajeFinal", 0, 1);
			control.textoPuntaje.transform.parent = control.menuPuntaje.transform;
			control.letreroNiveles = new GameObject[6];
			for (int i = 0; i < 6; i++) control.letreroNiveles[i] = Apagado("Letrero" + (i + 1));
			control.matrizNiveles = new GameObject[6];
			for (int n = 0; n < 6; n++)
			{
				control.matrizNiveles[n] = Objeto("Nivel" + (n + 1), 0, 0);
				int k = RecipientesPorNivel[n];
				for (int i = 0; i < k; i++)
				{
					float x = -5 + 11f * i / System.Math.Max(1, k - 1);
					var recipiente = Objeto("Recipiente" + Categorias[i], x, -2.5f, control.matrizNiveles[n]);
					var c = recipiente.AddComponent<BoxCollider2D>();
					c.size = new Vector2(1.6f, 1.6f);
					c.isTrigger = true;
					recipiente.AddComponent<AudioSource>();
					var r = Rellenar(recipiente.AddComponent<recipienteProductoX>(), "sonidosContenedorProducto", 2);
					r.categoriaRecipiente = Categorias[i];
					r.cantidadProductosAAlmacenar = 2;
					var barra = Objeto("Barra", x, -3.6f, recipiente).AddComponent<indicatorProgressBar>();
					barra.nombreBarra = Categorias[i];
					barra.cantidadDeProductos = 2;
					barra.partesBarra = new GameObject[4];
					for (int j = 0; j < 4; j++) barra.partesBarra[j] = Apagado("Parte" + (j + 1), x, -3.6f, barra.gameObject);
					r.barraIndicadora = barra.gameObject;
				}
				if (n > 0) control.matrizNiveles[n].SetActive(false);
			}
			var reloj = Objeto("temporizadorNumerico", -2, 4.4f).AddComponent<temporizadorNumerico>();
			reloj.visualizadorTiempo = reloj.gameObject.AddComponent<TextMesh>();
			control._temporizadorNumerico = reloj.gameObject;
		}
	}
}
