/*
 * Covers the falling-questions scene, the game-selection menu and the shared HUD of the farm
 * scene. Fila reads a row's Block component, and Responder clicks one of the row's two answer
 * cells. The question tests set the best score in PlayerPrefs before opening the scene, so the
 * record they check has a known start.
 */
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

public class MenuTests
{
	static Block Fila(int n) { return GameObject.Find("Blk" + n).GetComponent<Block>(); }

	static void Responder(int n, bool bien)
	{
		// Cells are numbered 1 and 2, so 3 minus the right cell is the other one: answer 1 gives
		// wrong cell 2, and answer 2 gives wrong cell 1.
		int celda = bien ? Fila(n).getAnswer() : 3 - Fila(n).getAnswer();
		Juego.Jugar("clickon Blk" + n + "/Bg A" + celda + "\nframes 1");
	}

	[Fact]
	public void J11_las_filas_caen_y_cada_respuesta_suma_hasta_el_error()
	{
		PlayerPrefs.SetInt("best", 1);
		Juego.Abrir("GameScene");
		// BGPop starts play. A second later, row 4 is expected to be below y -1.2.
		Juego.Jugar("frames 2\nclickon BGPop\nwait 1");
		Assert.True(Fila(4).transform.position.y < -0.8f - 0.4f);
		Responder(4, true);
		Assert.Contains("ScoreText text=\"Score: 1\"", Juego.Estado());
		Responder(5, true);
		Assert.Contains("ScoreText text=\"Score: 2\"", Juego.Estado());
		// A wrong cell on row 6 ends the game at score 2. The best then goes from 1 to 2, both in
		// the text and in PlayerPrefs.
		Responder(6, false);
		Juego.Jugar("frames 1");
		Assert.Contains("PlayText text=\"Game Over!\n\nPlay Again\"", Juego.Estado());
		Assert.Contains("BestText text=\"Best: 2\"", Juego.Estado());
		Assert.Equal(2, PlayerPrefs.GetInt("best"));
		// Play Again reloads the scene and resets the static score to 0.
		Juego.Jugar("clickon BGPop\nframes 2");
		Assert.Equal(2, Engine.Registro.Count(l => l == "load GameScene"));
		Assert.Equal(0, GameScene.scoreNum);
	}

	[Fact]
	public void J11_una_fila_sin_responder_acaba_el_juego_y_el_record_solo_sube()
	{
		PlayerPrefs.SetInt("best", 50);
		Juego.Abrir("GameScene");
		Juego.Jugar("frames 2\nclickon BGPop\nframes 1");
		// Rows answered right as they come; the first one answered on its first cell is missed on its next pass.
		int[] orden = { 4, 5, 6, 7, 8, 9, 10, 1, 2, 3 };
		int perdida = 0;
		foreach (int n in orden.Concat(orden))
		{
			while (!Fila(n).getEnabled() || Fila(n).transform.position.y > 4) Juego.Jugar("frames 10");
			// The first row whose answer is cell 1 is recorded and answered. When it comes round
			// again, the loop stops without answering it.
			if (n == perdida) break;
			if (perdida == 0 && Fila(n).getAnswer() == 1) perdida = n;
			Responder(n, true);
		}
		Assert.DoesNotContain("Game Over", Juego.Estado());
		while (Fila(perdida).getEnabled()) Juego.Jugar("frames 10");
		Juego.Jugar("frames 1");
		Assert.Contains("PlayText text=\"Game Over!\n\nPlay Again\"", Juego.Estado());
		Assert.Equal(50, PlayerPrefs.GetInt("best"));
		Assert.Contains("BestText text=\"Best: 50\"", Juego.Estado());
	}

	[Fact]
	public void J11_la_respuesta_errada_esta_a_1_a_3_de_la_correcta()
	{
		Juego.Abrir("GameScene");
		Juego.Jugar("frames 1");
		// Two hundred fresh questions on row 4, each read as "a op b" from the Q text.
		for (int i = 0; i < 200; i++)
		{
			var fila = Fila(4);
			fila.setQuestion();
			string[] q = GameObject.Find("Blk4").transform.Find("Q").GetComponent<GUIText>().text.Split(' ');
			int a = int.Parse(q[0]), b = int.Parse(q[2]);
			// Any operator other than +, - or x is treated as division.
			int resultado = q[1] == "+" ? a + b : q[1] == "-" ? a - b : q[1] == "x" ? a * b : a / b;
			// Divisions must come out exact, with no remainder.
			Assert.Equal(0, q[1] == "÷" ? a % b : 0);
			int bien = int.Parse(GameObject.Find("Blk4").transform.Find("A" + fila.getAnswer()).GetComponent<GUIText>().text);
			int mal = int.Parse(GameObject.Find("Blk4").transform.Find("A" + (3 - fila.getAnswer())).GetComponent<GUIText>().text);
			Assert.Equal(resultado, bien);
			// The wrong value must lie 1 to 3 away from the right one. For example, right 12
			// allows 9 to 11 or 13 to 15.
			Assert.InRange(System.Math.Abs(mal - bien), 1, 3);
		}
	}

	[Fact]
	public void J13_las_flechas_mueven_los_juegos_hasta_su_limite_y_un_juego_se_carga()
	{
		Juego.Abrir("Home");
		Juego.Jugar("frames 2");
		var items = GameObject.Find("Items").transform;
		Juego.Jugar("clickon FlechaIzquierda");
		// One left click moves Items to -6. Twelve more stop at -54, so -54 is the left limit,
		// with iniciobus at x 0 there.
		Assert.Equal(-6f, items.position.x, 3);
		for (int i = 0; i < 12; i++) Juego.Jugar("clickon FlechaIzquierda");
		Assert.Equal(-54f, items.position.x, 3);
		Assert.Equal(0f, GameObject.Find("iniciobus").transform.position.x, 3);
		// From -54, twenty-five right clicks stop at 60 after 19 steps of 6, with
		// EmpacadoraCupcakes at x 0.
		for (int i = 0; i < 25; i++) Juego.Jugar("clickon FlechaDerecha");
		Assert.Equal(60f, items.position.x, 3);
		Assert.Equal(0f, GameObject.Find("EmpacadoraCupcakes").transform.position.x, 3);
		// Two steps left, then a click on Tortas must log its scene load.
		Juego.Jugar("clickon FlechaIzquierda\nclickon FlechaIzquierda\nclickon Tortas\nframes 1");
		Assert.True(Juego.Registro("load Tortas"));

		Juego.Abrir("menuprincipalTuto");
		Juego.Jugar("frames 2\nclickon EmpacadoraCupcakes\nframes 1");
		Assert.True(Juego.Registro("load EmpacadoraCupcakes"));
	}

	[Fact]
	public void J13_el_hud_pausa_silencia_reinicia_y_vuelve_al_inicio()
	{
		Juego.Abrir("Gamegranja");
		// Pausa stops time and shows MenuPausa, and Continuar brings time scale 1 back.
		Juego.Jugar("frames 2\nclickon Pausa");
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("  MenuPausa\n", Juego.Estado());
		Juego.Jugar("clickon Continuar");
		Assert.Equal(1, Time.timeScale);
		Assert.DoesNotContain("MenuPausa", Juego.Estado());

		var musica = GameObject.Find("Sonido").GetComponent<AudioSource>();
		Assert.True(musica.isPlaying);
		// The Sonido button stops the music and shows VolMute.
		Juego.Jugar("clickon Sonido");
		Assert.False(musica.isPlaying);
		Assert.Contains("  VolMute\n", Juego.Estado());

		ControlPuntuacion.puntuacion = 30;
		CtrlGeneralGranja.activarnivel = 4;
		// Reiniciar reloads Gamegranja and sets the score and level just changed back to 0.
		Juego.Jugar("clickon Reiniciar\nframes 1");
		Assert.Equal(2, Engine.Registro.Count(l => l == "load Gamegranja"));
		Assert.Equal(0, ControlPuntuacion.puntuacion);
		Assert.Equal(0, CtrlGeneralGranja.activarnivel);

		// The Home load is delayed: not yet logged at 0.3 s, logged by 0.4 s.
		Juego.Jugar("clickon IrHome\nwait 0.3");
		Assert.False(Juego.Registro("load Home"));
		Juego.Jugar("wait 0.1");
		Assert.True(Juego.Registro("load Home"));
	}
}
