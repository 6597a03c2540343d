/*
 * Tests a tap arithmetic game and a multiple-choice exercise scene for each school grade. In the
 * arithmetic game, blocks carry a question and two answer buttons, and only the current block is
 * answered. Actual finds that block as the only one whose cuadroOff child is inactive, and Tocar
 * clicks its right or wrong button using getAnswer. The exercise tests mostly read expected
 * answers from the bdEjercicios lists rather than fixed text.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TapEjerciciosTests
{
	static bloquePregunta Actual()
	{
		// Single throws when none or several blocks qualify, so an ambiguous current block fails
		// the test.
		return Object.FindObjectsOfType<bloquePregunta>().Single(b => !b.transform.Find("cuadroOff").gameObject.activeSelf);
	}

	static void Tocar(bool bien)
	{
		var b = Actual();
		// Buttons are numbered 1 and 2, so 3 minus the right one gives the other: getAnswer 1
		// leads to button 2.
		int boton = bien ? b.getAnswer() : 3 - b.getAnswer();
		Juego.Jugar("clickon " + b.name + "/Boton" + boton);
	}

	static string Texto(string nombre) { return GameObject.Find(nombre).GetComponent<TextMesh>().text; }

	[Fact]
	public void J24_la_resta_bien_respondida_suma_acelera_y_mueve_el_gusano()
	{
		Juego.Abrir("tapMathRestas");
		Juego.Jugar("frames 2");
		string[] q = Texto("Blk1/Pregunta").Split(' ');
		Assert.Equal("-", q[1]);
		Tocar(true);
		// One right answer adds at least 110 points, while the floating bubble checked below shows
		// 100.
		Assert.True(int.Parse(Texto("Puntaje")) >= 110);
		// velocidad is static and rises to 0.25 after the first right answer.
		Assert.Equal(0.25f, bloquePregunta.velocidad, 3);
		Assert.Equal(Actual().name, "Blk2");
		// The worm sits 0.9 above the next block, compared to two decimals.
		Assert.Equal(GameObject.Find("Blk2").transform.position.y + 0.9f, GameObject.Find("GusanoAnimacion").transform.position.y, 2);
		// The answered block Blk1 is moved above Blk11.
		Assert.True(GameObject.Find("Blk1").transform.position.y > GameObject.Find("Blk11").transform.position.y);
		Assert.Contains("anim Gusano saltarGusano=true", Engine.Registro);
		Juego.Jugar("wait 0.5");
		Assert.Contains(Object.FindObjectsOfType<eliminarBurbujaPuntaje>(), e => e.GetComponent<TextMesh>().text == "100");
		Juego.Jugar("wait 1");
		// The bubbles remove themselves within the following second.
		Assert.Empty(Object.FindObjectsOfType<eliminarBurbujaPuntaje>());
	}

	[Fact]
	public void J24_tres_errores_y_el_suelo_acaban_el_juego()
	{
		Juego.Abrir("tapMathRestas");
		Juego.Jugar("frames 2");
		Tocar(false);
		// Each wrong tap hides one heart, starting from Corazon3. The third wrong tap sets
		// timeScale to 0 and shows the score menu.
		Assert.False(Juego.Visible("Corazon3"));
		Tocar(false);
		Tocar(false);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Juego.Visible("MenuPuntaje"));

		Juego.Abrir("tapMathRestas");
		// Left unanswered for 16 seconds, the blocks reach the floor: aserrin and the score menu
		// appear and the speed is 0. timeScale reaches 0 only after about two more seconds.
		Juego.Jugar("wait 16");
		Assert.True(Juego.Visible("aserrin"));
		Assert.True(Juego.Visible("MenuPuntaje"));
		Assert.Equal(0, bloquePregunta.velocidad);
		Juego.Jugar("wait 2.1");
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void J24_cada_operacion_da_su_pregunta_y_una_respuesta_errada_a_1_a_3()
	{
		Juego.Abrir("tapMathRestas");
		Juego.Jugar("frames 2");
		var b = GameObject.Find("Blk1").GetComponent<bloquePregunta>();
		foreach (var op in new[] { "Restas", "Sumas", "Multiplicaciones", "Divisiones" })
		{
			// juegoActivo is static, so one block is reused for all four operations. It is set
			// back to Restas at the end for the other tests.
			CGTapMath.juegoActivo = op;
			for (int i = 0; i < 100; i++)
			{
				b.setQuestion();
				string[] q = Texto("Blk1/Pregunta").Split(' ');
				int x = int.Parse(q[0]), y = int.Parse(q[2]);
				// Integer division is enough here because the next assert requires x % y == 0.
				int r = op == "Restas" ? x - y : op == "Sumas" ? x + y : op == "Multiplicaciones" ? x * y : x / y;
				Assert.Equal(op == "Restas" ? "-" : op == "Sumas" ? "+" : op == "Multiplicaciones" ? "x" : "÷", q[1]);
				Assert.True(r >= 0 && (op != "Divisiones" || x % y == 0));
				Assert.Equal(r.ToString(), Texto("Blk1/Boton" + b.getAnswer()));
				// The wrong button differs from the result by 1 to 3. For a result of 4, it shows
				// 1 to 3 or 5 to 7.
				Assert.InRange(System.Math.Abs(int.Parse(Texto("Blk1/Boton" + (3 - b.getAnswer()))) - r), 1, 3);
			}
		}
		CGTapMath.juegoActivo = "Restas";
	}

	[Fact]
	public void J25_la_respuesta_correcta_suma_y_pasa_a_la_siguiente_pregunta_y_tres_errores_dan_el_puntaje()
	{
		Juego.Abrir("ejerciciosPrimero");
		Juego.Jugar("frames 2");
		Assert.Equal("Ejercicio 1", Texto("EjercicioGeneral"));
		Assert.Equal("Pregunta 1", Texto("PreguntaGeneral"));
		// The trailing spaces are part of the label text.
		Assert.Equal("$ 3150  ", Texto("Respuesta3"));
		Assert.Contains("sprite=Ejercicios/Primero/ejercicio1pregunta1", Juego.Estado());
		Juego.Jugar("clickon Respuesta3");
		Assert.True(int.Parse(Texto("Puntaje")) >= 150);
		Assert.Equal("Pregunta 2", Texto("PreguntaGeneral"));
		Assert.Equal("Libra de arroz", Texto("Respuesta1"));
		// Two wrong picks hide Corazon2 but do not end the game. The third wrong pick shows the
		// score menu.
		Juego.Jugar("clickon Respuesta1\nclickon Respuesta2");
		Assert.False(Juego.Visible("Corazon2"));
		Assert.False(Juego.Visible("MenuPuntaje"));
		Juego.Jugar("clickon Respuesta3");
		Assert.True(Juego.Visible("MenuPuntaje"));
	}

	[Fact]
	public void J25_los_botones_cambian_de_ejercicio_y_al_terminar_uno_se_elige_el_siguiente()
	{
		Juego.Abrir("ejerciciosPrimero");
		// Siguiente moves to exercise 2 and starts again at question 1.
		Juego.Jugar("frames 2\nclickon Respuesta3\nclickon Siguiente\nframes 1");
		Assert.Equal("Ejercicio 2", Texto("EjercicioGeneral"));
		Assert.Equal("2", Texto("PreguntaActual"));
		Assert.Equal("Pregunta 1", Texto("PreguntaGeneral"));
		Assert.Equal("Peras", Texto("Respuesta1"));
		Juego.Jugar("clickon Anterior\nframes 1");
		Assert.Equal("Ejercicio 1", Texto("EjercicioGeneral"));
		// Three right answers finish exercise 1, which opens MenuElegirEjercicio already pointing
		// at exercise 2.
		Juego.Jugar("clickon Respuesta3\nclickon Respuesta4\nclickon Respuesta3\nframes 1");
		Assert.True(Juego.Visible("MenuElegirEjercicio"));
		Assert.Equal("Ejercicio 2", Texto("EjercicioGeneral"));
		Juego.Jugar("clickon MostrarSiguiente\nframes 1");
		Assert.True(Juego.Visible("MenuSiguienteEjercicio"));
		Juego.Jugar("clickon Cerrar\nframes 1");
		Assert.False(Juego.Visible("MenuElegirEjercicio"));

		// The last exercise's last right answer finishes it too.
		var lista = Juego.Uno<bdEjercicios>().ejerciciosNo1;
		// Nine Siguiente clicks reach exercise 10, whose questions are entries 30 to 32. Since
		// exercise 1 starts at entry 3, exercise n uses entries 3n to 3n+2.
		Juego.Jugar(string.Concat(Enumerable.Repeat("clickon Siguiente\n", 9)) + "frames 1");
		Assert.Equal("10", Texto("PreguntaActual"));
		for (int i = 30; i < 33; i++) Juego.Jugar("clickon Respuesta" + lista[i].Rcorrecta);
		Juego.Jugar("frames 1");
		Assert.True(Juego.Visible("MenuElegirEjercicio"));
		// No logged line may mention ControladorEjercicios after the last exercise is finished.
		Assert.DoesNotContain(Engine.Registro, l => l.Contains("ControladorEjercicios"));
	}

	[Fact]
	public void J25_cada_grado_carga_sus_ejercicios()
	{
		string[] grados = { "Primero", "Segundo", "Tercero", "Cuarto", "Quinto" };
		for (int g = 0; g < 5; g++)
		{
			Juego.Abrir("ejercicios" + grados[g]);
			Juego.Jugar("frames 2");
			// Reads each grade's list by reflection, from the field named ejerciciosNo1 to
			// ejerciciosNo5. Entry 3 holds the first question shown.
			var lista = (System.Collections.Generic.List<jercicioMini>)typeof(bdEjercicios).GetField("ejerciciosNo" + (g + 1)).GetValue(Juego.Uno<bdEjercicios>());
			Assert.Equal(lista[3].respuesta1, Texto("Respuesta1"));
			Assert.Contains("sprite=Ejercicios/" + grados[g] + "/ejercicio1", Juego.Estado());
			Juego.Jugar("clickon Respuesta" + lista[3].Rcorrecta);
			Assert.Equal("Pregunta 2", Texto("PreguntaGeneral"));
		}
		// Each question shows four different answers (fourth grade, exercise 3, question 3).
		Juego.Abrir("ejerciciosCuarto");
		Juego.Jugar("frames 2\nclickon Siguiente\nclickon Siguiente\nclickon Respuesta3\nclickon Respuesta2\nframes 1");
		Assert.Equal("Ejercicio 3", Texto("EjercicioGeneral"));
		Assert.Equal("Pregunta 3", Texto("PreguntaGeneral"));
		// Distinct over the four labels catches any repeated answer.
		Assert.Equal(4, Enumerable.Range(1, 4).Select(i => Texto("Respuesta" + i)).Distinct().Count());
	}
}
