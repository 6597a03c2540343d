// Stand-in for the Peaje scene file: three lanes with a car generator and a toll each (lanes 2 and 3 locked; a closed toll's barrier holds the car), the nine car prefabs, the change bills, traffic triggers, score, hearts and HUD.
using UnityEngine;

namespace Player
{
	public static partial class Escenas
	{
		static readonly int[] Billetes = { 3000, 8000, 12000, 13000, 17000, 18000, 22000 };

		[Escena("Peaje")]
		static void Peaje()
		{
			var camara = Camara();
			Hud("Peaje");
			Objeto("Dinero2", 0, 0).AddComponent<Dinero2>();
			Objeto("Dinero3", 0, 0).AddComponent<Dinero3>();
			Objeto("Sonidobarrarota", 0, 0).AddComponent<AudioSource>().gameObject.AddComponent<Sonidobarrarota>();

			var carros = new Transform[9];
			for (int i = 0; i < 9; i++)
			{
				var carro = Movil("Carro" + (i + 1), 2, 1);
				carro.tag = "Player";
				carro.AddComponent<Animator>();
				var mover = carro.AddComponent<MovercPeaje>();
				mover.elconductor = Apagado("elconductor", 0, 0, carro);
				var conductor = Objeto("conductor", 0, 0, carro);
				conductor.AddComponent<Animator>();
				carro.AddComponent<Activabarraro>().conductor = conductor;
				carros[i] = carro.transform;
			}

			var abrirCerrar = Objeto("abrirYcerrarPeajes", 0, 0).AddComponent<abrirYcerrarPeajes>();
			var generadores = new GameObject[3];
			for (int p = 1; p <= 3; p++)
			{
				float y = 2.5f - 2.5f * (p - 1);
				var peaje = Objeto("CtrlP" + p, 0, y);
				peaje.tag = "Tagpeajes";
				var zona = peaje.AddComponent<BoxCollider2D>();
				zona.size = new Vector2(3, 1.5f);
				zona.isTrigger = true;
				var ctrl = peaje.AddComponent<CtrlP1>();
				ctrl.arriba = Apagado("arriba", 0, y + 0.5f, peaje);
				ctrl.abajo = Objeto("abajo", 1.5f, y, peaje);
				ctrl.abajo.AddComponent<BoxCollider2D>().size = new Vector2(0.3f, 1.5f);
				ctrl.rojo = Objeto("rojo", 1, y + 0.8f, peaje);
				ctrl.verde = Apagado("verde", 1, y + 0.8f, peaje);
				ctrl.bi15 = Apagado("bi15", 0, y + 1, peaje);
				ctrl.bi20 = Apagado("bi20", 0, y + 1, peaje);
				ctrl.bi25 = Apagado("bi25", 0, y + 1, peaje);
				typeof(abrirYcerrarPeajes).GetField("peaje" + p + "Activado").SetValue(abrirCerrar, new[] { ctrl.arriba, ctrl.verde });
				typeof(abrirYcerrarPeajes).GetField("peaje" + p + "Desactivado").SetValue(abrirCerrar, new[] { ctrl.abajo, ctrl.rojo });
				typeof(abrirYcerrarPeajes).GetField("globodinerop" + p).SetValue(abrirCerrar, new[] { ctrl.bi15, ctrl.bi20, ctrl.bi25 });
				typeof(abrirYcerrarPeajes).GetField("barrarotapeaje" + p).SetValue(abrirCerrar, Apagado("barrarota" + p, 0, y));

				var generador = Objeto("GenerarcarrosPeaje" + p, -10, y).AddComponent<GenerarcarrosPeaje>();
				generador.cam = camara;
				generador.ObjetoGenerar = carros;
				generadores[p - 1] = generador.gameObject;
				var salida = Objeto("DesactivageneradorP" + p, -10, y);
				salida.AddComponent<BoxCollider2D>().isTrigger = true;
				salida.AddComponent<DesactivageneradorP>().Generador1 = generador.gameObject;
				var fin = Objeto("DestruircarrosPeaje" + p, 11, y);
				fin.AddComponent<BoxCollider2D>().isTrigger = true;
				fin.AddComponent<DestruircarrosPeaje>();
			}
			generadores[1].SetActive(false);
			generadores[2].SetActive(false);

			// The traffic triggers before the first toll and the blocks they raise.
			var bloque1 = Apagado("bloque1p1", -4, 2.5f);
			bloque1.AddComponent<BoxCollider2D>().size = new Vector2(0.3f, 1.5f);
			bloque1.AddComponent<activarcolisioncarro>();
			var bloque2 = Apagado("bloque2p1", -5, 2.5f);
			var bloque3 = Apagado("bloque2p2", -5, 2.5f);
			var detener2 = Apagado("detener2", -5, 2.5f);
			detener2.AddComponent<BoxCollider2D>().isTrigger = true;
			detener2.AddComponent<detenertrafico2>().bloque2p1 = bloque2;
			var detener = Objeto("Detenertrafico", 0, 2.5f);
			detener.AddComponent<BoxCollider2D>().isTrigger = true;
			var det = detener.AddComponent<Detenertrafico>();
			det.bloque1p1 = bloque1;
			det.bloque2p2 = bloque3;
			det.detener2 = detener2;

			var equis = Apagado("X", 0, 0);
			for (int i = 0; i < Billetes.Length; i++)
			{
				var billete = Boton("Billete" + Billetes[i], -7.5f + 2.2f * i, -4.2f, null, 1.6f, 0.8f);
				billete.GetComponent<BoxCollider2D>().isTrigger = true;
				billete.AddComponent<DevueltasPeaje>().valorbillete = Billetes[i];
				billete.GetComponent<DevueltasPeaje>().perdioX = equis;
				billete.AddComponent<SeguirBilletePeaje>().Billetpantalla = Apagado("Billete" + Billetes[i] + "Grande", 0, -2);
			}

			var puntos = Objeto("PuntajePeaje", 0, 0).AddComponent<PuntajePeaje>();
			puntos.gameObject.AddComponent<AudioSource>();
			puntos.marcador = Letrero("Marcador", 2, 4.4f);
			puntos.marcador2 = Letrero("MarcadorFinal", 0, 1);
			puntos.Ganochulo = Apagado("Ganochulo");
			puntos.generador2 = generadores[1];
			puntos.generador3 = generadores[2];
			puntos.clips = Artes<AudioClip>("clips", 3);
			Vidas<vidasPeaje>("Peaje").detenertrafico = detener;
		}
	}
}
