// Stand-in for the OPERAMAT and ruler (Regla) scene files: the number sources and their tiles, ten levels of boxes, the level banners, clock, score, lives and menus; the ruler's pointer, the check button, hearts, time bar, texts and menu; HUD.
using UnityEngine;

namespace Player
{
	public static partial class Escenas
	{
		static readonly int[] CajasPorNivel = { 1, 1, 2, 2, 2, 2, 2, 3, 3, 3 };

		[Escena("OPERAMAT")]
		static void Operamat()
		{
			Camara();
			Hud("OPERAMAT");
			var menu = Vidas<vidasOperamat>("OPERAMAT").menu4;
			Objeto("PuntajeOPERAMATMULTI", 0, 0).AddComponent<PuntajeOPERAMATMULTI>().marcador = Letrero("Aciertos", 4, 3.6f);

			var reloj = Letrero("Reloj", -2, 4.4f);
			reloj.gameObject.AddComponent<MeshRenderer>();
			var tiempo = Objeto("timeOPERAMATMULTI", 0, 0).AddComponent<timeOPERAMATMULTI>();
			tiempo.tiempo = reloj;

			// The sources of the numbers 1..5: a press gives a tile of that number that follows the pointer.
			for (int n = 1; n <= 5; n++)
			{
				var ficha = Movil("Ficha" + n, 0.8f, 0.8f);
				ficha.GetComponent<Rigidbody2D>().isKinematic = true;
				ficha.AddComponent<AudioSource>();
				var mover = Rellenar(ficha.AddComponent<MoverOPERAMATMULTI>());
				mover.numeroElemento = n;
				Boton("Numero" + n, -6 + 2 * (n - 1), -3.8f).AddComponent<ClonadorNumeroOPERAMATMULTI>().cuadroNumero = ficha;
			}

			var control = Objeto("controlJuegoOPERAMATMULTI", 0, 0).AddComponent<controlJuegoOPERAMATMULTI>();
			control.tiempo = tiempo.gameObject;
			control.menupuntaje = menu;
			control.reloj = reloj;
			control.animlevel = Objeto("animlevel", 0, 3);
			control.final = Apagado("final");
			control.marcador = Letrero("Marcador", 2.5f, 4.4f);
			control.marcadorpuntajeF = Letrero("MarcadorFinal", 0, 1);
			control.marcadorpuntajeF.transform.parent = menu.transform;
			control.niveles = new GameObject[10];
			control.numerosNiveles = new GameObject[10];
			// Every box has a place of its own: the tiles of a level stay where they were put.
			int sitio = 0;
			for (int k = 0; k < 10; k++)
			{
				control.numerosNiveles[k] = k == 0 ? Objeto("NumeroNivel1", 0, 3, control.animlevel) : Apagado("NumeroNivel" + (k + 1), 0, 3, control.animlevel);
				control.niveles[k] = k == 0 ? Objeto("Nivel1", 0, 0) : Apagado("Nivel" + (k + 1));
				for (int i = 0; i < CajasPorNivel[k]; i++)
				{
					var caja = Objeto("Caja" + (i + 1), -7.5f + (sitio % 7) * 2.5f, 2.5f - (sitio / 7) * 1.5f, control.niveles[k]);
					sitio++;
					caja.tag = "cajaReceptora";
					var c = caja.AddComponent<BoxCollider2D>();
					c.size = new Vector2(1.2f, 1.2f);
					c.isTrigger = true;
					caja.AddComponent<cajadatoOPERAMATMULTI>().numeroCaja = (k + i) % 5 + 1;
				}
			}
		}

		[Escena("Regla")]
		static void Regla()
		{
			Camara();
			Hud("Regla");
			// The generator first: it sets the bar's time before the bar starts.
			var generador = Objeto("generarNumeroRegla", 0, 0).AddComponent<generarNumeroRegla>();
			generador.menuPuntaje = MenuFinal("Regla");
			generador.puntajeLetreroMenu = Letrero("PuntajeFinal", 0, 1);
			generador.puntajeLetreroMenu.transform.parent = generador.menuPuntaje.transform;
			generador.puntajePantalla = Letrero("Marcador", 2.5f, 4.4f);
			generador.pantallaNegra = Apagado("PantallaNegraFinal");
			generador.LetreroCentimetros = Letrero("Centimetros", 0, 3);
			var barra = Barra("barra", 1, 3.8f);
			barra.gameObject.SetActive(false);
			generador.barra = barra.gameObject;

			// The ruler: 0 cm at x = -8.0351, 1.041 units a centimetre, 15 cm long.
			Objeto("Regla", -0.22f, 0).transform.localScale = new Vector3(15.6f, 1, 1);
			var puntero = Boton("Puntero", -8.0351f, -1, null, 0.6f, 1);
			puntero.AddComponent<Rigidbody2D>().isKinematic = true;
			var mover = puntero.AddComponent<moverPuntero>();
			mover.LetreroCentimetros = generador.LetreroCentimetros;
			var boton = Boton("BotonRegla", 7, -3.5f, null, 1.5f, 1);
			boton.AddComponent<AudioSource>();
			var regla = boton.AddComponent<BotonRegla>();
			regla._generadorNumero = generador.gameObject;
			regla._moverPuntero = puntero;
			regla.clips = Artes<AudioClip>("clips", 2);
			regla.MenuCorazones = new GameObject[3];
			for (int i = 0; i < 3; i++) regla.MenuCorazones[i] = Objeto("Corazon" + (i + 1), 5 + i, 4.4f);
		}
	}
}
