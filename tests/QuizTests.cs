/*
 * Plays the exercise quiz from the mode screen through the level menus, exercises, results and 3D
 * solution viewers. It asserts on scene loads, displayed textures and the static score and attempt
 * arrays. Modo resets that static state before each scenario, because static fields keep their
 * values across scene loads. Ejercicio then navigates from the exercise menu to one level and past
 * its instruction pages. The PuntajeE arrays hold one result code per level: these tests expect 1
 * for a win, 2 for a loss, and 3 or 4 for a timeout depending on the exercise type. The Servidor
 * tests capture the attempts posted outside free mode.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class QuizTests
{
	[Fact]
	public void J1_Libre_abre_el_menu_en_modo_libre_y_atras_pregunta_antes_de_salir()
	{
		Juego.Abrir("SelectMode");
		// Back asks for confirmation first: styleNo keeps the mode screen, and styleSi loads the
		// main menu.
		Juego.Jugar("frames 2\nclickon Back\nclickon styleNo");
		Assert.Contains("TextSelectMode texture=TextureTextSelectMode", Juego.Estado());
		Juego.Jugar("clickon Back\nclickon styleSi\nframes 1");
		Assert.True(Juego.Registro("load menuprincipalTuto"));

		Juego.Abrir("SelectMode");
		Juego.Jugar("frames 2\nclickon Libre\nframes 1");
		Assert.True(Juego.Registro("load Menu"));
		// IsLibre is static, so free mode stays set for later scenes until something clears it.
		Assert.True(ControlSceneMode.IsLibre);
	}

	[Fact]
	public void J12_Salir_cierra_el_juego()
	{
		Juego.Abrir("menuprincipalTuto");
		Juego.Jugar("frames 1\nclickon Salir");
		Assert.True(Juego.Registro("quit"));
	}

	/// <summary>A fresh quiz: the mode screen (libre or quiz), scores and attempts cleared as the menu's back does.</summary>
	static void Modo(bool libre)
	{
		Juego.Abrir("SelectMode");
		Juego.Jugar("frames 2" + (libre ? "\nclickon Libre\nframes 1" : ""));
		// Clears the first six entries of each score array, one per level.
		foreach (var p in new[] { CustomButtons.PuntajeE1, CustomButtons.PuntajeE2, CustomButtons.PuntajeE3 }) Array.Clear(p, 0, 6);
		// Array.Clear counts elements across all dimensions of these arrays (Intentos is
		// two-dimensional), so 18 is a total element count, not a row length.
		Array.Clear(ControlSceneMenu.Aciertos, 0, 18);
		Array.Clear(ControlSceneMenu.Intentos, 0, 18);
	}

	/// <summary>From the exercise menu to exercise TIPO, level NIVEL, through its instruction pages.</summary>
	static void Ejercicio(int tipo, int nivel, int paginas = 2)
	{
		Juego.Abrir("Menu");
		// paginas defaults to two Next clicks. Some levels are entered with one click because they
		// have fewer instruction pages.
		Juego.Jugar("frames 2\nclickon Ejercicio" + tipo + "\nframes 2\nclickon Nivel" + nivel + "\nframes 2\n"
			+ string.Concat(Enumerable.Repeat("clickon Next\n", paginas)) + "frames 2");
	}

	[Fact]
	public void J5_un_tipo_abre_su_menu_de_niveles_y_atras_borra_puntajes_e_intentos()
	{
		Modo(true);
		Juego.Abrir("Menu");
		Juego.Jugar("frames 2\nclickon Ejercicio3\nframes 2");
		// TypeScene records the chosen exercise type, and type 3 still loads the shared MenuE1
		// level menu.
		Assert.Equal(3, ajustar1.TypeScene);
		Assert.True(Juego.Registro("load MenuE1"));

		// Setting a few entries before pressing Back lets the asserts below show that styleBack
		// clears scores and attempts.
		CustomButtons.PuntajeE2[0] = CustomButtons.PuntajeE3[5] = 1;
		ControlSceneMenu.Intentos[1, 0] = 2;
		Juego.Abrir("Menu");
		Juego.Jugar("frames 2\nclickon styleBack\nframes 1");
		Assert.True(Juego.Registro("load SelectMode"));
		Assert.Equal(0, CustomButtons.PuntajeE2[0]);
		Assert.Equal(0, CustomButtons.PuntajeE3[5]);
		Assert.Equal(0, ControlSceneMenu.Intentos[1, 0]);
	}

	[Fact]
	public void J6_cada_nivel_se_abre_con_un_resultado_en_el_anterior_y_c1_lo_muestra()
	{
		Modo(true);
		Juego.Abrir("Menu");
		Juego.Jugar("frames 2\nclickon Ejercicio1\nframes 2\nclickon Nivel2\nframes 2");
		// Level 2 stays locked while level 1 has no result, and the c1 icon shows the Normal
		// texture.
		Assert.False(Juego.Registro("load E1P2"));
		Assert.Contains("c1 texture=Normal", Juego.Estado());

		// A loss code of 2 in level 1 is enough to unlock level 2. The c1 icon then shows the
		// texture named False.
		CustomButtons.PuntajeE1[0] = 2;
		Juego.Abrir("MenuE1");
		Juego.Jugar("frames 2");
		Assert.Contains("c1 texture=False", Juego.Estado());
		Juego.Jugar("clickon Nivel2\nframes 2");
		Assert.True(Juego.Registro("load E1P2"));

		Juego.Abrir("Menu");
		Juego.Jugar("frames 2\nclickon Ejercicio2\nframes 2\nclickon Nivel1\nframes 2");
		Assert.True(Juego.Registro("load E2P1"));
		// LevelCurrent follows the level that was just opened.
		Assert.Equal(1, CustomButtons.LevelCurrent);
	}

	[Fact]
	public void J7_con_el_marcador_se_elige_la_figura_y_la_respuesta_gana_o_pierde()
	{
		Modo(true);
		Ejercicio(1, 1);
		// With a marker value of 90, only objects2[1] is active.
		Juego.Jugar("marker on 90\nframes 2");
		Assert.Single(ControlScene1.objects2, o => o.activeSelf);
		Assert.Same(ControlScene1.objects2[1], ControlScene1.objects2.Single(o => o.activeSelf));
		Juego.Jugar("clickon a\nclickon styleButtonAnswer\nframes 2");
		Assert.Contains("Resultado texture=Ganaste", Juego.Estado());
		Assert.Equal(1, CustomButtons.PuntajeE1[0]);
		Juego.Jugar("clickon StyleRegresar\nframes 2");
		Assert.True(Juego.Registro("load MenuE1"));
		Juego.Jugar("frames 2");
		// After a win, the c1 icon in the level menu shows the Correct texture.
		Assert.Contains("c1 texture=Correct", Juego.Estado());

		Ejercicio(1, 2);
		Juego.Jugar("marker on 0\nclickon c\nclickon styleButtonAnswer\nframes 2");
		Assert.Contains("Resultado texture=Perdiste", Juego.Estado());
		Assert.Equal(2, CustomButtons.PuntajeE1[1]);
	}

	[Fact]
	public void J7_sin_marcador_el_reloj_no_corre_y_a_los_3_minutos_el_puntaje_es_3()
	{
		Modo(true);
		Ejercicio(1, 1);
		// The clock stays at 03:00 with no marker and runs only while a marker is on. Sixty
		// seconds with the marker and sixty without therefore leave 02:00.
		Juego.Jugar("wait 5");
		Assert.Contains("gui label \"03:00\"", Juego.Estado());
		Juego.Jugar("marker on 0\nwait 60\nmarker off\nwait 60");
		Assert.Contains("gui label \"02:00\"", Juego.Estado());
		// Another 121 marked seconds use up the remaining two minutes, giving the TiempoFin result
		// and code 3.
		Juego.Jugar("marker on 0\nwait 121");
		Assert.Contains("Resultado texture=TiempoFin", Juego.Estado());
		Assert.Equal(3, CustomButtons.PuntajeE1[0]);
		// Retry with nothing selected starts the clock again.
		Juego.Jugar("clickon StyleReintentar\nframes 2");
		Assert.Contains("gui label \"03:00\"", Juego.Estado());
		// Retrying with no figure selected must not log an index exception or an error from
		// ControlScene1.OnGUI.
		Assert.DoesNotContain(Engine.Registro, l => l.Contains("IndexOutOfRange") || l.Contains("ControlScene1.OnGUI"));
	}

	[Fact]
	public void J7_el_intento_se_registra_solo_fuera_del_modo_libre()
	{
		using (var servidor = Juego.Servidor())
		{
			Modo(false);
			Ejercicio(1, 1);
			Juego.Jugar("marker on 0\nclickon b\nclickon styleButtonAnswer\nframes 2\nclickon StyleRegresar\nframes 2");
			// Outside free mode exactly one attempt is posted: actividad is 11 for exercise 1,
			// level 1, and calificacion is 1 for this answer.
			var intento = servidor.Intentos.Single();
			Assert.Equal("11", intento["actividad"]);
			Assert.Equal("1", intento["calificacion"]);
			Assert.True(Juego.Registro("load MenuE1"));

			Modo(true);
			Ejercicio(1, 1);
			Juego.Jugar("marker on 0\nclickon b\nclickon styleButtonAnswer\nframes 2\nclickon StyleRegresar\nframes 2");
			// In free mode nothing further is posted, so the count stays at one.
			Assert.Single(servidor.Intentos);
			Assert.True(Juego.Registro("load MenuE1"));
		}
	}

	[Fact]
	public void J8_el_conteo_correcto_gana_uno_errado_pierde_y_Ver3D_muestra_el_modelo()
	{
		Modo(true);
		Ejercicio(2, 1);
		// Six is the correct count for type 2, level 1, and it wins with result code 1.
		Juego.Jugar("clickon Tecla6\nclickon TeclaOK\nframes 2");
		Assert.Contains("Resultado texture=texturaganaste", Juego.Estado());
		Assert.Equal(1, CustomButtons.PuntajeE2[0]);

		Ejercicio(2, 2, 1);
		// The entry left after Tecla1, Tecla2 and TeclaBorrar is wrong for level 2 and loses with
		// code 2.
		Juego.Jugar("clickon Tecla1\nclickon Tecla2\nclickon TeclaBorrar\nclickon TeclaOK\nframes 2");
		Assert.Contains("Resultado texture=texturaperdiste", Juego.Estado());
		Assert.Equal(2, CustomButtons.PuntajeE2[1]);
		// From the loss, the solution button and one Next load RAE2, which shows Modelo2 and not
		// Modelo1 for level 2.
		Juego.Jugar("clickon estilosolucion\nframes 2\nclickon Next\nframes 2");
		Assert.True(Juego.Registro("load RAE2"));
		Assert.Contains("  Modelo2\n", Juego.Estado());
		Assert.DoesNotContain("Modelo1", Juego.Estado());
		Assert.Contains("TextAnswer texture=TextureTextAnswers1", Juego.Estado());
	}

	[Fact]
	public void J8_una_derrota_vista_en_3D_no_cuenta_como_acierto_y_el_siguiente_intento_se_registra()
	{
		using (var servidor = Juego.Servidor())
		{
			Modo(false);
			// A wrong count, then a timeout: each is posted as a loss before the solution opens.
			foreach (string jugada in new[] { "clickon Tecla2\nclickon TeclaOK", "wait 61" })
			{
				// Both plays go through the same level, so the second post carries NumIntentos 2
				// and still calificacion 1, even after the solution was viewed.
				Ejercicio(2, 1);
				Juego.Jugar(jugada + "\nframes 2\nclickon estilosolucion\nframes 2");
				Assert.True(Juego.Registro("load RAE2"));
			}
			Assert.Equal(2, servidor.Intentos.Count);
			Assert.Equal("2", servidor.Intentos[1]["NumIntentos"]);
			Assert.Equal("1", servidor.Intentos[1]["calificacion"]);
		}
	}

	[Fact]
	public void J8_J9_el_tiempo_acaba_el_ejercicio()
	{
		Modo(true);
		Ejercicio(2, 1);
		Juego.Jugar("wait 61");
		Assert.Contains("Resultado texture=texturafintiempo", Juego.Estado());
		// A timeout is recorded as 4 in type 2 and as 3 in type 3, as in type 1.
		Assert.Equal(4, CustomButtons.PuntajeE2[0]);

		Ejercicio(3, 1);
		Juego.Jugar("wait 121");
		Assert.Contains("Resultado texture=TiempoFin", Juego.Estado());
		Assert.Equal(3, CustomButtons.PuntajeE3[0]);
	}

	[Fact]
	public void J9_la_vista_correcta_gana_otra_pierde_y_Ver3D_abre_la_solucion()
	{
		Modo(true);
		Ejercicio(3, 1);
		// Answering No to Back keeps the exercise open instead of loading SolutionE3.
		Juego.Jugar("clickon styleBack\nclickon No\nframes 2");
		Assert.False(Juego.Registro("load SolutionE3"));
		Juego.Jugar("clickon StyleOptionFrente0\nclickon styleButtonOkey\nframes 2");
		Assert.Contains("Resultado texture=Ganaste", Juego.Estado());
		Assert.Equal(1, CustomButtons.PuntajeE3[0]);

		Ejercicio(3, 2, 1);
		Juego.Jugar("clickon StyleOptionLado1\nclickon styleButtonOkey\nframes 2");
		Assert.Contains("Resultado texture=Perdiste", Juego.Estado());
		Assert.Equal(2, CustomButtons.PuntajeE3[1]);
		Juego.Jugar("clickon StyleVer3D\nframes 2");
		Assert.True(Juego.Registro("load SolutionE3"));
	}

	[Fact]
	public void J10_los_visores_giran_el_modelo_con_el_marcador_y_cambian_de_vista()
	{
		Modo(true);
		Ejercicio(2, 1);
		Juego.Jugar("clickon Tecla6\nclickon TeclaOK\nframes 2\nclickon estilosolucion\nframes 2\nclickon Next\nclickon Next\nmarker off\nframes 1");
		var modelo = GameObject.Find("Modelo1");
		// With the marker off, holding Right leaves the model at identity rotation. The same press
		// turns the model once the marker is on.
		Juego.Jugar("press " + Boton("Right") + "\nframes 5\nrelease " + Boton("Right"));
		Assert.Equal(Quaternion.identity, modelo.transform.localRotation);
		Juego.Jugar("marker on 0\npress " + Boton("Right") + "\nframes 5\nrelease " + Boton("Right"));
		Assert.NotEqual(Quaternion.identity, modelo.transform.localRotation);
		Juego.Jugar("clickon Reset");
		Assert.Equal(Quaternion.identity, modelo.transform.localRotation);
		Juego.Jugar("clickon StyleGoMenu\nframes 1");
		Assert.True(Juego.Registro("load MenuE1"));

		Ejercicio(3, 1);
		Juego.Jugar("clickon StyleOptionFrente0\nclickon styleButtonOkey\nframes 2\nclickon StyleVer3D\nframes 2\nclickon Next\nclickon Next\nframes 1");
		Juego.Jugar("clickon StyleOptionLadoIncorrect0");
		// Picking an incorrect side option turns Vista1's Modelo1 to 270 degrees about the y axis.
		Assert.Equal(Quaternion.Euler(0, 270, 0), GameObject.Find("Vista1").transform.Find("Modelo1").localRotation);
		Juego.Jugar("clickon VerCorrecta\nframes 1");
		Assert.Contains("Modes texture=TextureTextModes0", Juego.Estado());
		Assert.Contains("gui control VerIncorrecta", Juego.Estado());
	}

	static string Boton(string nombre)
	{
		// Returns the screen point of a named on-screen control as the "x y" text that press and
		// release expect.
		var p = Player.Jugador.Punto(nombre);
		return p.x + " " + p.y;
	}
}
