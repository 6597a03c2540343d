// Stand-in for the tap-math (tapMathRestas) and grade quiz (ejerciciosPrimero..ejerciciosQuinto) scene files: the eleven falling question blocks with their answer buttons, the worm, the floor; the exercise window with its texts, buttons, answers and hearts; scores, menus and HUD.
using UnityEngine;

namespace Player
{
	public static partial class Escenas
	{
		[Escena("tapMathRestas")]
		static void TapMath()
		{
			Camara();
			Hud("tapMathRestas");
			Objeto("cambiarResolucionTM", 0, 0).AddComponent<cambiarResolucionTM>().nombreJuego = "tapMathRestas";
			var control = Objeto("CGTapMath", 0, 0);
			control.AddComponent<AudioSource>();
			var cg = Rellenar(control.AddComponent<CGTapMath>(), "sonidos", 2);
			cg.tipoDeJuego = "Restas";
			cg.puntaje = Letrero("Puntaje", 2.5f, 4.4f);
			cg.corazones = new GameObject[3];
			for (int i = 0; i < 3; i++) cg.corazones[i] = Objeto("Corazon" + (i + 1), 5 + i, 4.4f);
			cg.MenuPuntaje = MenuFinal("tapMathRestas");
			cg.MenuValorPuntaje = Letrero("PuntajeFinal", 0, 1);
			cg.MenuValorPuntaje.transform.parent = cg.MenuPuntaje.transform;
			cg.PantallaNegra = Apagado("PantallaNegraFinal");
			cg.aserrin = Apagado("aserrin", 0, -4.5f);

			// The score bubble: its clip sets the points and then removes the bubble.
			var burbuja = Engine.Prefab("puntajeDinamico100");
			var puntos = Objeto("Puntos", 0, 0, burbuja);
			puntos.AddComponent<TextMesh>();
			puntos.AddComponent<eliminarBurbujaPuntaje>();
			var clip = puntos.AddComponent<Animator>();
			clip.Evento("enable", "actualizarPuntaje", 0, null, 100);
			clip.Evento("enable", "destruirBurbujaPuntaje", 1);

			for (int n = 1; n <= 11; n++)
			{
				float y = -1 + 1.5f * (n - 1);
				var bloque = Objeto("Blk" + n, 0, y);
				bloque.tag = "BloquesTap";
				bloque.AddComponent<BoxCollider2D>().size = new Vector2(8, 1.2f);
				var bp = bloque.AddComponent<bloquePregunta>();
				bp.fila = n;
				bp.preguntaText = Objeto("Pregunta", -2.5f, y, bloque).AddComponent<TextMesh>();
				bp.puntajeDinamico100 = burbuja;
				for (int b = 1; b <= 2; b++)
				{
					var boton = Objeto("Boton" + b, 0.5f + 2.5f * (b - 1), y, bloque);
					boton.transform.position = new Vector3(boton.transform.position.x, y, -0.5f);
					boton.AddComponent<BoxCollider2D>().size = new Vector2(2, 1);
					var r = Rellenar(boton.AddComponent<botonRespuesta>(), "sonidos", 2);
					r.NumeroBoton = b;
					r.Textpuntaje = cg.puntaje;
					typeof(bloquePregunta).GetField("respText" + b).SetValue(bp, boton.AddComponent<TextMesh>());
				}
				// Every block but the current one is covered, so only its buttons take a tap.
				var tapa = Objeto("cuadroOff", 0, y, bloque);
				tapa.transform.position = new Vector3(0, y, -1);
				tapa.AddComponent<BoxCollider2D>().size = new Vector2(8, 1.2f);
				tapa.SetActive(n != 1);
				bp.cuadroOff = tapa;
			}

			var gusano = Objeto("GusanoAnimacion", -4, -1 + 0.9f);
			var animado = Objeto("Gusano", -4, -0.1f, gusano);
			animado.AddComponent<Animator>();
			cg.gusanito = animado;
			Objeto("controlGusano", -4, -0.1f, gusano).AddComponent<controlAnimacionesGusano>().gusanito = animado;

			var suelo = Objeto("Suelo", 0, -4.5f);
			var borde = suelo.AddComponent<BoxCollider2D>();
			borde.size = new Vector2(20, 0.5f);
			borde.isTrigger = true;
			suelo.AddComponent<Rigidbody2D>().isKinematic = true;
			suelo.AddComponent<AudioSource>();
			suelo.AddComponent<terminarJuego>().aserrin = cg.aserrin;
		}

		[Escena("ejerciciosPrimero"), Escena("ejerciciosSegundo"), Escena("ejerciciosTercero"), Escena("ejerciciosCuarto"), Escena("ejerciciosQuinto")]
		static void Ejercicios()
		{
			Camara();
			Hud(Engine.Escena);
			// The window first, holding the data (bdEjercicios fills its lists in Start before CGejercicios reads them).
			var ventana = Objeto("VentanaEjercicio", 0, 0);
			ventana.AddComponent<AudioSource>();
			var control = Rellenar(ventana.AddComponent<ControladorEjercicios>(), "sonidos", 2);
			ventana.AddComponent<bdEjercicios>();
			control.EjercicioGeneral_Text = Letrero("EjercicioGeneral", -4, 3.5f);
			control.PreguntaGeneral_Text = Letrero("PreguntaGeneral", -4, 3);
			control.enunciado = Objeto("enunciado", -4, 1);
			control.enunciado.AddComponent<SpriteRenderer>();
			control.pregunta = Objeto("pregunta", -4, -1);
			control.pregunta.AddComponent<SpriteRenderer>();
			control.MenuGanar = Apagado("MenuGanar");
			control.visualizadorValorPuntaje = Letrero("Puntaje", 2.5f, 4.4f);
			control.indicadorchulito = Apagado("Chulito");
			control.indicadorX = Apagado("X");
			control.matrizdeCorazones = new GameObject[3];
			for (int i = 0; i < 3; i++) control.matrizdeCorazones[i] = Objeto("Corazon" + (i + 1), 5 + i, 4.4f);
			for (int r = 1; r <= 4; r++)
			{
				var boton = Boton("Respuesta" + r, 3, 2.5f - 1.3f * (r - 1), null, 4, 1);
				typeof(ControladorEjercicios).GetField("Respuesta" + r + "_Text").SetValue(control, boton.AddComponent<TextMesh>());
				var clic = boton.AddComponent<botonClicRespuestas>();
				clic.controlEjercicios = ventana;
				clic.NumeroBoton = r;
			}

			var cg = Objeto("CGejercicios", 0, 0).AddComponent<CGejercicios>();
			cg.VentanaEjercicio = ventana;
			cg.MenuElegirEjercicio = Apagado("MenuElegirEjercicio");
			cg.MenuSiguienteEjercicio = Apagado("MenuSiguienteEjercicio");
			cg.MenuPuntaje = MenuFinal(Engine.Escena);
			control.visualizapuntajemenu = Letrero("PuntajeFinal", 0, 1);
			control.visualizapuntajemenu.transform.parent = cg.MenuPuntaje.transform;
			cg.pantallanegra = Apagado("PantallaNegraFinal");
			cg.letreroPreguntaNumero = Letrero("TituloPregunta", -7, -3.5f, "Pregunta");
			cg.letreroPreguntaActual = Letrero("PreguntaActual", -6, -3.5f);
			// The exercise buttons and the event each one posts.
			var eventos = new[] { new { n = "Siguiente", e = 1, p = (GameObject)null }, new { n = "Anterior", e = 2, p = (GameObject)null },
				new { n = "ElegirEjercicio", e = 3, p = cg.MenuSiguienteEjercicio }, new { n = "MostrarSiguiente", e = 4, p = (GameObject)null },
				new { n = "Cerrar", e = 9, p = cg.MenuElegirEjercicio }, new { n = "SiguienteEjercicio", e = 10, p = cg.MenuSiguienteEjercicio },
				new { n = "Terminar", e = 11, p = (GameObject)null } };
			for (int i = 0; i < eventos.Length; i++)
			{
				var b = Boton(eventos[i].n, -8 + 1.5f * i, -4.4f, eventos[i].p, 1.2f, 0.8f);
				if (eventos[i].p != null) b.transform.position = new Vector3(b.transform.position.x, b.transform.position.y, -1);
				b.AddComponent<botonEjercicios>().tipoDeEvento = eventos[i].e;
			}
		}
	}
}
