// Stand-in for the who-weighs-more scene files (the loader CargandoQuienpesamas, the intro Mini2, the rounds GameQuienpesamas) and for the bus scene (iniciobus) that holds the side pieces: the touch car, the bus trigger and the NGUI inventory examples.
using UnityEngine;
using TouchControlsKit;
using TouchControlsKit.SpriteRender;

namespace Player
{
	public static partial class Escenas
	{
		static T Etiqueta<T>(string nombre, float x, float y, GameObject padre = null) where T : Component
		{
			return Objeto(nombre, x, y, padre).AddComponent<T>();
		}

		[Escena("CargandoQuienpesamas")]
		static void CargandoQuienpesamas()
		{
			Camara();
			Objeto("Cargando", 0, 0).AddComponent<Cargando2>();
		}

		[Escena("Mini2")]
		static void Mini2()
		{
			Camara();
			var raiz = Objeto("UI_Root", 0, 0);
			var jugar = Boton("Jugar", 0, -3, raiz, 3, 1.5f);
			jugar.AddComponent<cargarJuegoMJ>().nombreDelJuego = "GameQuienpesamas";
			jugar.SetActive(false);
			var inicio = Objeto("CtrlInicio", 0, 0).AddComponent<CtrlInicio>();
			inicio.img1 = Apagado("img1");
			inicio.UI_Root = raiz;
			var intro = Boton("Iniciar", 0, 0, null, 4, 2).AddComponent<IntroAnim>();
			intro.animacion = Apagado("animacion");
			intro.iniciarjuego = jugar;
			intro.UI_Root = raiz;
		}

		[Escena("GameQuienpesamas")]
		static void GameQuienpesamas()
		{
			Camara();
			Hud("GameQuienpesamas");
			var aciertos = Etiqueta<UILabel>("Aciertos", 5, 4.4f);
			var fallos = Etiqueta<UILabel>("Fallos", 6.5f, 4.4f);
			var feedback = Objeto("Feedback", 0, 2);
			feedback.AddComponent<MeshRenderer>().enabled = false;
			var animaciones = feedback.AddComponent<SpriteAnimations_Textures2>();
			animaciones.marcador = Letrero("Marcador", 2.5f, 4.4f);
			animaciones.downB = feedback.transform;

			// Fifteen objects a side, their id their weight; the bank shows one of each.
			var banco = Objeto("ObjectBank2", 0, 0).AddComponent<ObjectBank2>();
			banco.objizq = new GameObject[15];
			banco.objder = new GameObject[15];
			for (int i = 0; i < 15; i++)
				for (int lado = 0; lado < 2; lado++)
				{
					var o = Boton((lado == 0 ? "Izquierda" : "Derecha") + i, lado == 0 ? -4 : 4, 0, null, 3, 3);
					var valor = o.AddComponent<ObjectValue2>();
					valor.id = i;
					valor.lbAcierto = aciertos;
					valor.lbFallo = fallos;
					valor.Feedback = animaciones;
					o.SetActive(false);
					if (lado == 0) banco.objizq[i] = o; else banco.objder[i] = o;
				}

			var menu = Apagado("MenuPuntaje");
			Etiqueta<EndScore>("EndScore", 0, 1, menu).lbendWin = Etiqueta<UILabel>("PuntajeFinal", 0, 1, menu);
			Boton("Restart", 0, -1, menu, 2, 1).AddComponent<Restart>();
			var reloj = Objeto("Clock2", 7, -3.5f).AddComponent<Clock2>();
			reloj.menupuntaje = menu;
			reloj.pantallanegra = Apagado("PantallaNegraFinal");
			reloj.preg = Objeto("Pregunta", 0, 3.5f);
			reloj.Intro = reloj.preg.transform;

			var chulo = Apagado("Chulo", 0, 2);
			chulo.AddComponent<UISpriteAnimation>();
			chulo.AddComponent<ChuloTemp2>();
			Boton("BotonChulo", -7.5f, -3.5f).AddComponent<ChuloTemp>().chulo = chulo;
			var sprite = Objeto("AnimacionSprite", 0, 2);
			sprite.AddComponent<UISprite>().spriteName = "frame1";
			sprite.AddComponent<ScriptAnimationConfig2>().lastSpriteName = "frame29";
			var chulitoX = Objeto("ChulitoyX", 0, 2);
			chulitoX.AddComponent<desactivarChulitoyX>();
			chulitoX.AddComponent<Animator>().Evento("enable", "desactivarmeChulitoyX", 1);
			Boton("Next", 7.5f, -2, null).AddComponent<Next>();
		}

		[Escena("iniciobus")]
		static void Iniciobus()
		{
			Camara();
			Hud("iniciobus");
			var bus = Boton("Bus", 0, -2, null, 1, 2);
			bus.tag = "Player";
			bus.AddComponent<Rigidbody2D>().isKinematic = true;
			bus.AddComponent<CarMove>();
			var escuela = Objeto("Escuela", 0, 3);
			escuela.AddComponent<BoxCollider2D>().isTrigger = true;
			escuela.AddComponent<Lscena>();

			Objeto("TouchManager", 0, 0).AddComponent<TouchManagerSpriteRenderer>();
			foreach (var control in new[] { new { n = "moveJoystick", x = -6.5f }, new { n = "steeringWheel", x = 6.5f } })
			{
				var zona = Objeto(control.n, control.x, -3);
				zona.transform.localScale = new Vector3(3, 3, 1);
				zona.AddComponent<SpriteRenderer>();
				zona.AddComponent<ControllerBase>();
				zona.AddComponent<TouchzoneResizeEvents>();
			}

			// The NGUI inventory examples: a database, a character that equips its items, a button for a random one.
			var datos = Objeto("InvDatabase", 0, 0).AddComponent<InvDatabase>();
			datos.items.Add(new InvBaseItem { id16 = 1, name = "Espada", minItemLevel = 1, maxItemLevel = 10 });
			datos.items.Add(new InvBaseItem { id16 = 2, name = "Escudo", minItemLevel = 5, maxItemLevel = 20 });
			var personaje = Objeto("Personaje", 4, 0);
			personaje.AddComponent<EquipItems>().itemIDs = new[] { 1, 2 };
			var equipo = personaje.AddComponent<InvEquipment>();
			Boton("EquipRandomItem", 4, -3).AddComponent<EquipRandomItem>().equipment = equipo;

			var copia = Objeto("Copiamovimientoplayer", -4, 2);
			copia.AddComponent<Rigidbody2D>().isKinematic = true;
			copia.AddComponent<Copiamovimientoplayer>();
			var ajuste = Boton("AumentarDisminuir", -4, 0).AddComponent<AumentarDisminuir>();
			ajuste.numeroboton = 5;
			ajuste.Objeto1 = Objeto("Normal", -4, 0, ajuste.gameObject);
			ajuste.Objeto2 = Apagado("Resaltado", -4, 0, ajuste.gameObject);
		}
	}
}
