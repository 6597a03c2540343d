/*
 * Tests a falling-domino game where the number tiles Respuesta4, Respuesta6 and Respuesta9 are
 * dragged onto a domino's hole. Domino waits for the lowest domino below y = 4 whose hole collider
 * is still enabled. Responder parses the expected number from that domino's name and drags either
 * the right tile or another of the three.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TetrisTests
{
	static GameObject Domino()
	{
		for (int i = 0; i < 500; i++)
		{
			// An enabled hole collider marks a domino that has not been answered, and the lowest
			// one is taken first.
			var d = Object.FindObjectsOfType<DestruirDomino>().Where(x => x.transform.position.y < 4 && x.transform.Find("Hueco").GetComponent<Collider2D>().enabled)
				.OrderBy(x => x.transform.position.y).FirstOrDefault();
			if (d != null) return d.gameObject;
			Juego.Jugar("frames 5");
		}
		// Returning null after 500 polls makes Responder fail on the name lookup.
		return null;
	}

	static void Responder(bool bien)
	{
		var domino = Domino();
		// For example, Domino6(Clone) gives 6.
		int respuesta = int.Parse(domino.name.Replace("Domino", "").Replace("(Clone)", ""));
		// The wrong tile is the first of 4, 6 and 9 that differs from the answer.
		int ficha = bien ? respuesta : System.Array.Find(new[] { 4, 6, 9 }, r => r != respuesta);
		Juego.Arrastrar(GameObject.Find("Respuesta" + ficha), domino.transform.Find("Hueco").gameObject);
		Juego.Jugar("frames 15");
	}

	static string Marcador() { return GameObject.Find("Marcador").GetComponent<TextMesh>().text; }

	[Fact]
	public void J21_la_ficha_correcta_en_el_domino_suma_10_y_la_errada_se_destruye()
	{
		Juego.Abrir("Tetris");
		Responder(true);
		Assert.Equal("10", Marcador());
		Assert.True(Juego.Registro("sound correcto"));
		int fichas = Object.FindObjectsOfType<MoverResultadoTetris>().Length;
		Responder(false);
		Assert.Equal("10", Marcador());
		// A wrong tile changes neither the score nor the number of tiles.
		Assert.Equal(fichas, Object.FindObjectsOfType<MoverResultadoTetris>().Length);
		Assert.DoesNotContain(Engine.Registro, l => l.StartsWith("error"));
	}

	[Fact]
	public void J21_80_puntos_pasan_al_nivel_2_tras_el_intermedio_y_el_suelo_acaba_el_juego()
	{
		Juego.Abrir("Tetris");
		// Eight right tiles at 10 points each reach 80.
		for (int i = 0; i < 8; i++) Responder(true);
		Assert.Equal("80", Marcador());
		Assert.True(Juego.Visible("level2entre"));
		Assert.True(Juego.Visible("destructor"));
		Assert.False(Juego.Visible("generadordomino"));
		Assert.Empty(Object.FindObjectsOfType<DestruirDomino>());
		Juego.Jugar("wait 3.1");
		Assert.True(Juego.Visible("Nivel2"));
		Assert.True(Juego.Visible("generadordomino"));
		Assert.False(Juego.Visible("destructor"));
		Juego.Jugar("wait 12");
		Assert.True(Juego.Visible("MenuPuntaje"));
		Assert.False(Juego.Visible("Nivel1"));
	}
}
