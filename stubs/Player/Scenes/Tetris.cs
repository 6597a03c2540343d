// Stand-in for the domino (Tetris) scene file: the level generators of falling dominoes with their answer slots, the answer dispensers, the level intermissions, the floor, the destroyers, score, menus and HUD.
using UnityEngine;

namespace Player
{
	public static partial class Escenas
	{
		/// <summary>The dominoes: a question and the slot that takes its answer.</summary>
		static readonly int[] RespuestasDomino = { 4, 6, 9 };

		static T GeneradorDomino<T>(string nombre, Camera camara, Transform[] dominos) where T : MonoBehaviour
		{
			var g = Objeto(nombre, 0, 5.5f).AddComponent<T>();
			typeof(T).GetField("cam").SetValue(g, camara);
			typeof(T).GetField("ObjetoGenerar").SetValue(g, dominos);
			return g;
		}

		[Escena("Tetris")]
		static void Tetris()
		{
			var camara = Camara();
			Hud("Tetris");
			var menu = MenuFinal("Tetris");
			var negra = Apagado("PantallaNegraFinal");

			var dominos = new Transform[3];
			for (int i = 0; i < 3; i++)
			{
				var domino = Movil("Domino" + RespuestasDomino[i], 3, 1);
				domino.GetComponent<Rigidbody2D>().gravityScale = 0.05f;
				domino.AddComponent<DestruirDomino>();
				var hueco = Objeto("Hueco", 1, 0, domino);
				var c = hueco.AddComponent<BoxCollider2D>();
				c.size = new Vector2(0.9f, 0.9f);
				c.isTrigger = true;
				Rellenar(hueco.AddComponent<CuadroResultadoTetris>()).RespuestaComparar = RespuestasDomino[i];
				dominos[i] = domino.transform;
			}

			// The answer dispensers: a press gives a tile that follows the pointer.
			foreach (int r in RespuestasDomino)
			{
				var dispensador = Boton("Respuesta" + r, -7.5f, 1.5f - 1.5f * System.Array.IndexOf(RespuestasDomino, r));
				var ficha = Movil("Ficha" + r, 0.8f, 0.8f);
				ficha.GetComponent<Rigidbody2D>().isKinematic = true;
				var mover = ficha.AddComponent<MoverResultadoTetris>();
				mover.tipoRespuesta = r;
				mover.habilitadorMouse = true;
				var crear = dispensador.AddComponent<crearboxTJ>();
				crear.cuadro = ficha;
				crear.boxblanco = dispensador.transform;
			}
			var acierto = Objeto("correctosoundTJ", 0, 0);
			acierto.AddComponent<AudioSource>().clip = Arte<AudioClip>("correcto");
			Rellenar(acierto.AddComponent<correctosoundTJ>());

			var puntaje = Objeto("PuntajeTetris", 0, 0).AddComponent<PuntajeTetris>();
			puntaje.marcador = Letrero("Marcador", 2.5f, 4.4f);
			puntaje.marcador2 = Letrero("MarcadorFinal", 0, 1);
			puntaje.Menupuntaje = menu;
			puntaje.volmute = GameObject.Find("Sonido");
			puntaje.niveles = new GameObject[7];
			for (int i = 0; i < 7; i++) puntaje.niveles[i] = i == 0 ? Objeto("Nivel1", 0, 0) : Apagado("Nivel" + (i + 1));
			puntaje.generadordomino = GeneradorDomino<generadordominos>("generadordomino", camara, dominos).gameObject;
			puntaje.generadorlevel2 = puntaje.generadordomino;
			puntaje.generadorlevel3 = GeneradorDomino<generadorlevel6>("generadorlevel3", camara, dominos).gameObject;
			puntaje.generadorlevel4 = GeneradorDomino<generadorlevel8>("generadorlevel4", camara, dominos).gameObject;
			puntaje.generadorlevel5 = GeneradorDomino<generadorfinallevel>("generadorlevel5", camara, dominos).gameObject;
			puntaje.generadorlevel6 = GeneradorDomino<generadorfinallevel>("generadorlevel6", camara, dominos).gameObject;
			var generador7 = GeneradorDomino<generadorfinallevel>("generadorlevel7", camara, dominos).gameObject;
			foreach (var g in new[] { puntaje.generadorlevel3, puntaje.generadorlevel4, puntaje.generadorlevel5, puntaje.generadorlevel6, generador7 }) g.SetActive(false);

			// The destroyer clears the falling dominoes between levels.
			var destructor = Apagado("destructor", 0, 0);
			destructor.AddComponent<BoxCollider2D>().size = new Vector2(20, 12);
			destructor.AddComponent<destructorJT>().destructor = destructor;
			puntaje.destructor = destructor;
			var limpiar = Objeto("DestruirJT", 0, -7);
			limpiar.AddComponent<BoxCollider2D>().size = new Vector2(20, 1);
			limpiar.AddComponent<DestruirJT>();

			// The intermissions: each one's clip ends with the NextLevel event.
			var entres = new GameObject[6];
			var generadores = new[] { puntaje.generadordomino, puntaje.generadorlevel3, puntaje.generadorlevel4, puntaje.generadorlevel5, puntaje.generadorlevel6, generador7 };
			for (int i = 0; i < 6; i++)
			{
				entres[i] = Apagado("level" + (i + 2) + "entre");
				entres[i].AddComponent<Animator>().Evento("enable", "NextLevel", 3);
				var entre = entres[i].AddComponent<EntretimeTetris>();
				entre.next_level = entres[i];
				entre.Nivel = puntaje.niveles[i + 1];
				entre.generador = generadores[i];
				entre.destructor = destructor;
			}
			puntaje.level2entre = entres[0];
			puntaje.level3entre = entres[1];
			puntaje.level4entre = entres[2];
			puntaje.level5entre = entres[3];
			puntaje.level6entre = entres[4];
			puntaje.level7entre = entres[5];
			puntaje.ganaste = Apagado("ganaste");
			var lluvia = Objeto("generadoranim", 0, 5.5f, puntaje.ganaste).AddComponent<GeneradorDominoFinal>();
			lluvia.obj = new[] { dominos[0].gameObject, dominos[1].gameObject, dominos[2].gameObject };
			lluvia.Cantidad = 150;
			puntaje.generadoranim = lluvia.gameObject;

			var suelo = Objeto("Suelo", 0, -4.5f);
			suelo.AddComponent<BoxCollider2D>().size = new Vector2(20, 1);
			var fin = suelo.AddComponent<juegoterminadoTJ>();
			fin.sonido = puntaje.volmute;
			fin.pantallanegra = negra;
			fin.nivel = puntaje.niveles[0];
			fin.destructor = destructor;
			fin.menupuntaje = menu;
		}
	}
}
