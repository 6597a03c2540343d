// Stand-in for the corn (Maiz) and chickens (Pollos) scene files: silos of units, tens and hundreds over the trucks' road with its stops and barrier; the roaster of chickens and the scale; clocks, scores, menus and HUD.
using UnityEngine;

namespace Player
{
	public static partial class Escenas
	{
		[Escena("Maiz")]
		static void Maiz()
		{
			Camara();
			Hud("Maiz");
			// Generadorcilo switches the pause button's 3D collider.
			var pausa = GameObject.Find("Pausa");
			Object.DestroyImmediate(pausa.GetComponent<BoxCollider2D>());
			pausa.AddComponent<BoxCollider>();
			var negra = Apagado("PantallaNegraFinal");
			var menu = MenuFinal("Maiz");

			var suelo = Objeto("Suelo", 0, -4);
			suelo.AddComponent<BoxCollider2D>().size = new Vector2(40, 1);
			var grano = Engine.Prefab("Grano");
			grano.tag = "Respawn";
			grano.AddComponent<SpriteRenderer>();
			grano.AddComponent<Rigidbody2D>();
			grano.AddComponent<BoxCollider2D>().size = new Vector2(0.2f, 0.2f);

			var control = Boton("Avanzar", 7.5f, -1, null, 1.5f, 1);
			control.GetComponent<BoxCollider2D>().enabled = false;
			var ctrl = control.AddComponent<CtrlGeneralMaiz>();
			ctrl.MarcadorPedido = Letrero("Pedido", 0, 4.2f);
			ctrl.Tuspuntos1 = Letrero("Puntos", 2.5f, 4.4f);
			ctrl.Tuspuntos2 = Letrero("PuntosFinal", 0, 1);
			ctrl.Equis = Apagado("Equis");
			ctrl.chuos = Apagado("Chulo");

			// Silos from the right: units (1 grain a click), tens (10) and hundreds (100); 2 and 3 open later.
			int[] cantidad = { 2, 20, 200 };
			float[] x = { 4, 0, -4 };
			var botones = new GameObject[3];
			var stops = new GameObject[3];
			for (int i = 0; i < 3; i++)
			{
				var cilo = Objeto("Cilo" + (i + 1), x[i], 2.5f);
				var patas = Objeto("Cilo" + (i + 1) + "patas", x[i], 0.5f);
				botones[i] = Boton("Bt" + (i + 1) + "cilo", x[i], 2.5f, cilo, 1.5f, 2);
				botones[i].GetComponent<BoxCollider2D>().enabled = false;
				var silo = botones[i].AddComponent<Generadorcilo>();
				silo.obj = new[] { grano };
				silo.Cantidad = cantidad[i];
				silo.Cilo = cilo;
				silo.BtnAvanzar = control;
				silo.BtnPausa = pausa;
				// A stop: a solid block that holds the truck under its silo, and a trigger that opens the silo.
				stops[i] = Objeto("stop" + (i + 1), x[i] + 1.7f, -3);
				stops[i].AddComponent<BoxCollider2D>().size = new Vector2(0.3f, 1.2f);
				var zona = stops[i].AddComponent<BoxCollider2D>();
				zona.isTrigger = true;
				zona.offset = new Vector2(-0.5f, 0);
				zona.size = new Vector2(0.6f, 1.2f);
				var stop = stops[i].AddComponent<ScriptStop>();
				stop.Boton = botones[i];
				stop.BtnAvanzar = control;
				if (i > 0) { cilo.SetActive(false); patas.SetActive(false); stops[i].SetActive(false); }
				typeof(CtrlGeneralMaiz).GetField("Bt" + (i + 1) + "cilo").SetValue(ctrl, botones[i]);
				typeof(CtrlGeneralMaiz).GetField("stop" + (i + 1)).SetValue(ctrl, stops[i]);
				if (i > 0)
				{
					typeof(CtrlGeneralMaiz).GetField("Cilo" + (i + 1)).SetValue(ctrl, cilo);
					typeof(CtrlGeneralMaiz).GetField("Cilo" + (i + 1) + "patas").SetValue(ctrl, patas);
				}
			}

			// Trucks come from the left; the barrier closes behind each one that enters.
			var camiones = Objeto("GeneradorCamiones", -16, -3).AddComponent<GeneradorCamiones>();
			camiones.Objetos = new GameObject[5];
			for (int i = 0; i < 5; i++)
			{
				var camion = Movil("Camion" + (i + 1), 3, 1);
				camion.GetComponent<Rigidbody2D>().gravityScale = 1;
				camion.AddComponent<CtrlCamion>().marcador = Objeto("Contador", 0, 1, camion).AddComponent<TextMesh>();
				camiones.Objetos[i] = camion;
			}
			ctrl.GeneradorCamiones = camiones.gameObject;
			var barrera = Apagado("barrera", -8.2f, -3);
			barrera.AddComponent<BoxCollider2D>().size = new Vector2(0.3f, 1.2f);
			var bloqueo = Objeto("BloqueoCamiones", -9, -3);
			bloqueo.AddComponent<BoxCollider2D>().isTrigger = true;
			bloqueo.AddComponent<BloqueoCamiones>().barrera = barrera;
			ctrl.barrera = barrera;

			var decor = Engine.Prefab("GranoAnimado");
			decor.AddComponent<SpriteRenderer>();
			var granos = Objeto("GeneradorMaizAnim", -8, 4).AddComponent<GeneradorMaizAnim>();
			granos.obj = new[] { decor };
			granos.Cantidad = 40;
			var caja = Movil("CajaMaiz", 1, 1);
			caja.AddComponent<Movercajamz1>();
			var cajas = Objeto("GeneradorCajasMz", -10, -4.8f).AddComponent<GeneradorCajasMz>();
			cajas.obj = new[] { caja };
			cajas.iniciar = true;
			cajas.Stopcaja = Apagado("Stopcaja", 8, -4.8f);

			var reloj = Reloj("Reloj", -6, 4.2f);
			var inicio = Objeto("CtrlIniconiveles", 0, 0).AddComponent<CtrlIniconiveles>();
			inicio.Pantallanegra = negra;
			inicio.MenuPuntaje = menu;
			inicio.Reloj = reloj.gameObject;
			inicio.screen = control;
			inicio.AnimNiveles = Apagado("AnimNiveles");
			ctrl.AnimNiveles = inicio.AnimNiveles;
			inicio.AnimFinal = Apagado("AnimFinal");
			inicio.Suelo = suelo;
			inicio.NumerosNiveles = new GameObject[9];
			for (int i = 0; i < 9; i++) inicio.NumerosNiveles[i] = Apagado("NumeroNivel" + (i + 1), 0, 0, inicio.AnimNiveles);
		}

		[Escena("Pollos")]
		static void Pollos()
		{
			Camara();
			Hud("Pollos");
			var reloj = Reloj("Reloj", -6, 4.2f);
			reloj.gameObject.SetActive(false);
			var control = Apagado("CtrlGeneralPollos").AddComponent<CtrlGeneralPollos>();
			control.Texmarcador = Letrero("Pedido", 0, 3.5f);
			control.TexBalanza = Letrero("Balanza", -0.45f, -0.5f);
			control.Reloj = reloj.gameObject;
			control.Chulo = Apagado("Chulo");
			control.Equis = Apagado("Equis");

			var bascula = Objeto("Bascula", -0.45f, 0.9f);
			bascula.tag = "scale";
			bascula.AddComponent<BoxCollider>().isTrigger = true;
			bascula.GetComponent<BoxCollider>().size = new Vector3(2, 1, 1);

			// The roaster with six chickens of 10, 5, 4, 3, 2 and 1 kg.
			var asador = Engine.Prefab("Asador");
			asador.AddComponent<SpriteRenderer>();
			asador.AddComponent<DestruirAsador>();
			int[] pesos = { 10, 5, 4, 3, 2, 1 };
			for (int i = 0; i < pesos.Length; i++)
			{
				var pollo = Objeto("Pollo" + pesos[i], 4 + 1.5f * (i % 3), 1 - 1.5f * (i / 3), asador);
				pollo.AddComponent<SpriteRenderer>().sprite = Arte<Sprite>("Pollo");
				pollo.AddComponent<BoxCollider>();
				pollo.AddComponent<Rigidbody>().isKinematic = true;
				pollo.AddComponent<ArrastrarPollos>().peso = pesos[i];
				pollo.AddComponent<Fix2Chicken>();
				Objeto("Numero", pollo.transform.position.x, pollo.transform.position.y, pollo).AddComponent<RotarNumeros>();
			}
			var generador = Apagado("GeneradorAsador").AddComponent<GeneradorAsador>();
			generador.objetoGenerar = new[] { asador };

			var puntos = Objeto("CtrlPuntosPollos", 0, 0).AddComponent<CtrlPuntosPollos>();
			puntos.marcador = Letrero("Marcador", 2.5f, 4.4f);
			puntos.MarcadorEquis = Letrero("Equises", 4, 4.4f);
			puntos.MarcadorChulos = Letrero("Chulos", 5, 4.4f);
			puntos.Menupuntaje = MenuFinal("Pollos");
			puntos.pantallanegra = Apagado("PantallaNegraFinal");

			var inicio = Boton("Iniciar", 0, 0, null, 4, 2).AddComponent<IniciandoPollos>();
			inicio.transform.position = new Vector3(0, 0, -1);
			inicio.Reloj = reloj.gameObject;
			inicio.CtrlGeneralpollos = control.gameObject;
			inicio.GenerarAsador = generador.gameObject;
			inicio.AnimacionIntroPollos = Apagado("AnimacionIntroPollos");
		}
	}
}
