// Stand-in for the RestauranteCarnes scene file: five grills (generator, 60-mark clock and fraction sign each; 2..5 locked), the meat prefab with its child animators, the chef, score, hearts and HUD.
using UnityEngine;

namespace Player
{
	public static partial class Escenas
	{
		[Escena("RestauranteCarnes")]
		static void RestauranteCarnes()
		{
			var camara = Camara();
			Hud("RestauranteCarnes");
			Vidas<vidasCarnes>("RestauranteCarnes");

			// The piece of meat: clickable, with its sounds and the animators of its phases, turns and burning.
			var carne = Engine.Prefab("Carne");
			carne.AddComponent<SpriteRenderer>().sprite = Arte<Sprite>("Carne");
			carne.AddComponent<BoxCollider2D>().size = new Vector2(2, 1.5f);
			carne.AddComponent<AudioSource>();
			var control = carne.AddComponent<Controladorcarne>();
			control.clips = Artes<AudioClip>("clips", 4);
			for (int i = 0; i < 5; i++)
			{
				var fase = Objeto("fase" + i, 0, 0, carne);
				fase.AddComponent<Animator>();
				typeof(Controladorcarne).GetField("fase" + i).SetValue(control, fase);
				var giro = Objeto("giro" + i, 0, 0, carne);
				giro.AddComponent<Animator>();
				typeof(Controladorcarne).GetField("giro" + i).SetValue(control, giro);
			}
			control.animaquemada = Objeto("animaquemada", 0, 0, carne);
			var quemada = control.animaquemada.AddComponent<Animator>();
			// The burnt clip ends with an event that calls Ircarnequemada.terminaranimquemada.
			quemada.Evento("Quemad=false", "terminaranimquemada", 0.5f, carne);
			carne.AddComponent<Ircarnequemada>().animaquemada = control.animaquemada;

			var generadores = new GeneradorCarnes[5];
			var relojes = new GameObject[5];
			var fracciones = new GameObject[5];
			for (int i = 0; i < 5; i++)
			{
				float x = -6 + 3 * i;
				Objeto("Parrilla" + (i + 1), x, -1).AddComponent<GirarParrilla>();
				relojes[i] = Reloj("reloj" + (i + 1), x, 1.5f).gameObject;
				var fraccion = Objeto("fraccion" + (i + 1), x, 2.5f).AddComponent<fraccionCarnes>();
				fraccion.uncuarto = Apagado("uncuarto", x, 2.5f, fraccion.gameObject);
				fraccion.doscuartos = Apagado("doscuartos", x, 2.5f, fraccion.gameObject);
				fraccion.trescuartos = Apagado("trescuartos", x, 2.5f, fraccion.gameObject);
				fraccion.cuatrocuartos = Apagado("cuatrocuartos", x, 2.5f, fraccion.gameObject);
				fracciones[i] = fraccion.gameObject;
				generadores[i] = Objeto("GeneradorCarnes" + (i + 1), x, -1).AddComponent<GeneradorCarnes>();
				generadores[i].idReloj = "reloj" + (i + 1);
				generadores[i].Obj = carne;
			}
			for (int i = 0; i < 5; i++)
			{
				generadores[i].TextoTemporizador = relojes[0];
				for (int j = 0; j < 5; j++)
				{
					typeof(GeneradorCarnes).GetField("reloj" + (j + 1)).SetValue(generadores[i], relojes[j]);
					typeof(GeneradorCarnes).GetField("fraccion" + (j + 1)).SetValue(generadores[i], fracciones[j]);
				}
			}
			var generales = Objeto("CtrlGeneradoresCarnes", 0, 0).AddComponent<CtrlGeneradoresCarnes>();
			var puntos = Objeto("PuntajeCarnes", 0, 0).AddComponent<PuntajeCarnes>();
			puntos.marcador = Letrero("Marcador", 2, 4.4f);
			puntos.marcador2 = Letrero("MarcadorFinal", 0, 1);
			for (int i = 0; i < 5; i++)
			{
				typeof(CtrlGeneradoresCarnes).GetField("generador" + (i + 1)).SetValue(generales, generadores[i].gameObject);
				if (i == 0) continue;
				typeof(PuntajeCarnes).GetField("generador" + (i + 1)).SetValue(puntos, generadores[i].gameObject);
				typeof(PuntajeCarnes).GetField("reloj" + (i + 1)).SetValue(puntos, relojes[i]);
				typeof(PuntajeCarnes).GetField("fraccion" + (i + 1)).SetValue(puntos, fracciones[i]);
				generadores[i].gameObject.SetActive(false);
				relojes[i].SetActive(false);
				fracciones[i].SetActive(false);
			}

			var chef = Objeto("Chef", 0, -3.5f);
			chef.AddComponent<Animator>();
			chef.AddComponent<Rigidbody2D>().isKinematic = true;
			chef.AddComponent<MoverPersonajeCarnes>().cam = camara;
			var bandeja = Objeto("Bandeja", 0, 8);
			bandeja.AddComponent<Rigidbody>().useGravity = false;
			bandeja.AddComponent<BoxCollider>();
			bandeja.AddComponent<subircarne>();
			var destructor = Objeto("DestructorCarnes", 0, -9);
			destructor.AddComponent<BoxCollider>().isTrigger = true;
			destructor.GetComponent<BoxCollider>().size = new Vector3(20, 1, 1);
			destructor.AddComponent<DestructorCarnes>();
		}
	}
}
