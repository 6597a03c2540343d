// Stand-in for the granjadivisiongame scene file: ten levels of sheep (1, 2, 4, 6, 6, 10, 12, 12, 12, 12) and as many pens, the level banners, the three timers, the farm animals, score, lives, menus and HUD.
using UnityEngine;

namespace Player
{
	public static partial class Escenas
	{
		static readonly int[] OvejasPorNivel = { 1, 2, 4, 6, 6, 10, 12, 12, 12, 12 };

		[Escena("granjadivisiongame")]
		static void Granjadivision()
		{
			Camara().gameObject.GetComponent<AudioSource>().clip = Arte<AudioClip>("musicaCamara");
			Hud("granjadivisiongame");
			Vidas<vidas>("granjadivisiongame", "MenuGameOver");

			// Each level: its sheep in a row at the top (dragged with the drag script the chickens use; no sheep
			// script is in the repo), and its pens at the bottom, shown after the level banner.
			var grupos = new GameObject[10];
			var corrales = new GameObject[10];
			for (int n = 0; n < 10; n++)
			{
				string tag = n < 3 ? "bola" + (n + 1) : "oveja" + System.Math.Min(n + 1, 7);
				int k = OvejasPorNivel[n];
				grupos[n] = Objeto(n == 0 ? "player" : "player" + (n + 1), 0, 0);
				corrales[n] = Objeto("corrales" + (n + 1), 0, 0);
				for (int i = 0; i < k; i++)
				{
					float x = -7.7f + 1.4f * i;
					var oveja = Boton("Oveja" + (i + 1), x, 2.5f, grupos[n], 0.8f, 0.8f);
					oveja.tag = tag;
					oveja.AddComponent<Rigidbody2D>().isKinematic = true;
					oveja.AddComponent<ArrastrarPollos>();
					var corral = Objeto("Corral" + (i + 1), x, -2.5f, corrales[n]);
					var zona = corral.AddComponent<BoxCollider2D>();
					zona.size = new Vector2(1, 1);
					zona.isTrigger = true;
					var gana = Rellenar(corral.AddComponent<zonawinZENRATIA>());
					gana.zonaganar1 = corral;
					gana.X = Objeto("X", x, -2.5f, corral);
					gana.carga = Apagado("carga", x, -1.5f, corral);
					gana.circulo = Objeto("circulo", x, -2.5f, corral);
					gana.circuloanim = Objeto("circuloanim", x, -2.5f, corral);
					gana.player = grupos[n];
					gana.player2 = grupos[n];
					var cerca = Objeto("Cerca", x, -2.5f, corral);
					var borde = cerca.AddComponent<BoxCollider2D>();
					borde.size = new Vector2(1.3f, 2);
					borde.isTrigger = true;
					cerca.AddComponent<colliderZENRATIA>().carga = gana.carga;
				}
				if (n > 0) grupos[n].SetActive(false);
				corrales[n].SetActive(false);
			}

			var tiempos = new GameObject[3];
			tiempos[0] = Objeto("tiempo", -2, 4.4f);
			tiempos[0].AddComponent<timeZENRATIA>().tiempo = tiempos[0].AddComponent<TextMesh>();
			tiempos[1] = Objeto("tiempo3", -2, 4.4f);
			tiempos[1].AddComponent<time3ZENRATIA>().tiempo = tiempos[1].AddComponent<TextMesh>();
			tiempos[2] = Objeto("tiempo6", -2, 4.4f);
			tiempos[2].AddComponent<Time6ZENRATIA>().tiempo = tiempos[2].AddComponent<TextMesh>();

			var entre = Objeto("Entretiempo", 0, 0).AddComponent<entretime>();
			entre.next_level = Objeto("next_level", 0, 0);
			entre.Numerosniveles = new GameObject[10];
			for (int i = 0; i < 10; i++) entre.Numerosniveles[i] = i == 0 ? Objeto("Numero1", 0, 0, entre.next_level) : Apagado("Numero" + (i + 1), 0, 0, entre.next_level);
			entre.tiempo = tiempos[0].AddComponent<MeshRenderer>();
			entre.nivels = corrales;

			var musica = Objeto("SonidoGranja", 0, 0);
			musica.AddComponent<AudioSource>();
			var final = Objeto("finalovejadivisiones", 0, 0);
			final.AddComponent<AudioSource>();
			var puntaje = Objeto("PuntajeZENRATIA", 0, 0).AddComponent<PuntajeZENRATIA>();
			puntaje.player = grupos[0];
			for (int n = 1; n < 10; n++) typeof(PuntajeZENRATIA).GetField("player" + (n + 1)).SetValue(puntaje, grupos[n]);
			puntaje.nivel = corrales;
			puntaje.marcador = Letrero("Marcador", 2.5f, 4.4f);
			puntaje.marcadorpuntajefinal = Letrero("MarcadorFinal", 0, 1);
			puntaje.entretiempofinal = Apagado("entretiempofinal");
			puntaje.tiempo = tiempos[0];
			puntaje.tiempo3 = tiempos[1];
			puntaje.tiempo6 = tiempos[2];
			puntaje.menupuntajegranja = MenuFinal("granjadivisiongame");
			puntaje.sonidogranja = musica;
			puntaje.finalovejadivisiones = final;
			puntaje.Entretiempo = entre.gameObject;

			// The farm: sounds that answer the notifications, and animals that call out when touched.
			var balido = Objeto("soundsheepZENRATIA", 0, 0);
			balido.AddComponent<AudioSource>().clip = Arte<AudioClip>("balar");
			Rellenar(balido.AddComponent<soundsheepZENRATIA>());
			var bien = Objeto("soundcorrectGG", 0, 0);
			bien.AddComponent<AudioSource>().clip = Arte<AudioClip>("correcto");
			bien.AddComponent<soundcorrectGG>();
			foreach (var animal in new[] { "Vaca", "Caballo", "Gallina" })
			{
				var a = Boton(animal, 8.6f, 1 - System.Array.IndexOf(new[] { "Vaca", "Caballo", "Gallina" }, animal), null, 0.6f, 0.6f);
				a.AddComponent<AudioSource>();
				a.AddComponent<Animator>();
				if (animal == "Vaca") Rellenar(a.AddComponent<colisionsoundZENRATIA>());
				else if (animal == "Caballo") Rellenar(a.AddComponent<colisionsoundcaballo>());
				else Rellenar(a.AddComponent<animgallinaZENRATIA>());
			}
			var charco = Objeto("Charco", 8, -3.5f);
			charco.AddComponent<BoxCollider2D>().isTrigger = true;
			charco.AddComponent<AudioSource>();
			Rellenar(charco.AddComponent<colissionaguasoundZENRATIA>());
		}
	}
}
