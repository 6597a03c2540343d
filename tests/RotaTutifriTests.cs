/*
 * Exercises two minigames: a rotating saw that a falling coconut must pass through, and a sorting
 * game where products are dragged into fruit or vegetable containers. NuevoRota and NuevoTutifri
 * reset static flags or the level before opening their scene, because those values persist from
 * one test to the next. Alinear and Llevar read the running scene and then drive it with clicks or
 * drags. The tests assert on TextMesh scores, on whether level, life, heart and menu objects are
 * visible, and on Time.timeScale at game over.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RotaTutifriTests
{
	static void NuevoRota()
	{
		// Both static collision flags are set on before the scene opens, so a previous test cannot
		// leave collisions disabled.
		colisionHuegoSierra.habilitadorCollision = true;
		controlColisionSierra.habilitadorCollisionSierra = true;
		Juego.Abrir("RotaRota");
		Juego.Jugar("wait 1.6");
	}

	/// <summary>Turns the saw (30 degrees a press) until its gap is under the coconut's fall line.</summary>
	static void Alinear()
	{
		var sierra = GameObject.Find("Sierra").transform;
		float a = sierra.localEulerAngles.z;
		// The angle is folded to its distance from 0. For example, z = 300 gives 60, which is two
		// presses of GirarIzquierda, and z = 90 gives three presses of GirarDerecha.
		int pasos = Mathf.RoundToInt((a > 180 ? 360 - a : a) / 30);
		// Fifteen frames per press let each turn finish before the next click.
		for (int i = 0; i < pasos; i++) Juego.Jugar("clickon " + (a > 180 ? "GirarIzquierda" : "GirarDerecha") + "\nframes 15");
	}

	static string Texto(string nombre) { return GameObject.Find(nombre).GetComponent<TextMesh>().text; }

	[Fact]
	public void J27_la_sierra_alineada_deja_pasar_el_coco_al_valde_y_pasa_al_nivel_2()
	{
		NuevoRota();
		Assert.True(Juego.Visible("Nivel1"));
		Assert.NotNull(GameObject.Find("Coco(Clone)"));
		Alinear();
		// Polls for up to 1500 frames until the coconut reaches the bucket and the score reads 10.
		for (int i = 0; i < 1500 && Texto("Puntaje") != "10"; i++) Juego.Jugar("frames 1");
		Assert.Contains("anim valvulaCocos abrir=true", Engine.Registro);
		Assert.Equal("10", Texto("Puntaje"));
		Assert.True(Juego.Visible("RelojAzulValdeRojo"));
		// Two seconds later the score is 20 and level 2 has replaced level 1.
		Juego.Jugar("wait 2");
		Assert.Equal("20", Texto("Puntaje"));
		Assert.True(Juego.Visible("Nivel2"));
		Assert.False(Juego.Visible("Nivel1"));
		Juego.Jugar("wait 3");
		Assert.True(Juego.Visible("Vida3"));
	}

	[Fact]
	public void J27_el_coco_en_la_sierra_quita_una_vida_y_tres_vidas_dan_el_puntaje()
	{
		NuevoRota();
		for (int v = 3; v >= 1; v--)
		{
			var sierra = GameObject.Find("Sierra").transform;
			float a = sierra.localEulerAngles.z;
			// Three presses turn the saw away from 0 so the gap misses the fall line. Angles from
			// 90 to 270 are already off the line and need no turn.
			string lado = a < 90 ? "GirarIzquierda" : a > 270 ? "GirarDerecha" : null;
			if (lado != null) for (int i = 0; i < 3; i++) Juego.Jugar("clickon " + lado + "\nframes 15");
			Juego.Jugar("wait 16");
			// Each hit hides the matching Vida object. The pause before the next coconut is
			// skipped after the last life.
			if (v > 1) { Assert.False(Juego.Visible("Vida" + v)); Juego.Jugar("wait 1.5"); }
		}
		Assert.Equal(0, Time.timeScale);
		Assert.True(Juego.Visible("MenuPuntaje"));
		Assert.Equal("0", Texto("PuntajeFinal"));
	}

	static void NuevoTutifri()
	{
		// nivelActual is static, and resetting it to 0 makes the scene start at its first level.
		CGsuperTutifri.nivelActual = 0;
		Juego.Abrir("Tutifri");
		Juego.Jugar("frames 2");
	}

	static void Llevar(string categoria, string recipiente)
	{
		for (int i = 0; i < 400; i++)
		{
			// Only products above y = -1 are taken; products at or below that height are ignored.
			var p = Object.FindObjectsOfType<moverProducto>().FirstOrDefault(m => m.tag == categoria && m.transform.position.y > -1);
			if (p != null) { Juego.Arrastrar(p.gameObject, GameObject.Find(recipiente)); Juego.Jugar("frames 2"); return; }
			Juego.Jugar("frames 5");
		}
		// Fails the test after 400 polls of five frames each with no matching product.
		Assert.Fail("no product of " + categoria);
	}

	[Fact]
	public void J28_cada_producto_en_su_recipiente_suma_30_y_llenar_el_nivel_pasa_al_siguiente()
	{
		NuevoTutifri();
		Llevar("Frutas", "Nivel1/RecipienteFrutas");
		// Each correct product adds 30 and shows one more part of its container's bar. Four
		// correct products give 120 and move the game to level 2.
		Assert.Equal("30", Texto("Puntaje"));
		Assert.True(Juego.Visible("Nivel1/RecipienteFrutas/Barra/Parte2"));
		Llevar("Frutas", "Nivel1/RecipienteFrutas");
		Llevar("Verduras", "Nivel1/RecipienteVerduras");
		Llevar("Verduras", "Nivel1/RecipienteVerduras");
		Assert.Equal("120", Texto("Puntaje"));
		Assert.True(Juego.Visible("Letrero2"));
		Assert.True(Juego.Visible("Nivel2"));
		Assert.Equal(1, CGsuperTutifri.nivelActual);
		Juego.Jugar("wait 4");
		Assert.False(Juego.Visible("Nivel1"));
	}

	[Fact]
	public void J28_tres_productos_errados_cuestan_un_corazon_y_el_reloj_da_el_puntaje()
	{
		NuevoTutifri();
		Llevar("Frutas", "Nivel1/RecipienteVerduras");
		Assert.True(Juego.Visible("X"));
		Assert.True(Juego.Visible("Corazon1"));
		Llevar("Frutas", "Nivel1/RecipienteVerduras");
		Llevar("Verduras", "Nivel1/RecipienteFrutas");
		Assert.False(Juego.Visible("Corazon1"));
		// Three wrong products cost one heart and leave the score label empty.
		Assert.Equal("", Texto("Puntaje"));
		Juego.Jugar("wait 31");
		Assert.True(Juego.Visible("MenuPuntaje"));
	}

	[Fact]
	public void J28_el_ultimo_corazon_perdido_justo_tras_cambiar_de_nivel_acaba_el_juego()
	{
		NuevoTutifri();
		// Eight wrong products (two hearts and two misses), then the last right one changes the level.
		int errores = 0, frutas = 0, verduras = 0;
		for (int i = 0; i < 400 && verduras < 2; i++)
		{
			var p = Object.FindObjectsOfType<moverProducto>().FirstOrDefault(m => m.transform.position.y > -1);
			// falta says whether this product is still wanted: two fruits, one vegetable, and the
			// second vegetable only after eight errors. Products that are not wanted go to the
			// wrong container and count as errors.
			bool fruta = p != null && p.tag == "Frutas", falta = fruta ? frutas < 2 : verduras < 1 || errores == 8 && frutas == 2;
			// After eight errors, unwanted products are skipped, so the next drag is the vegetable
			// that changes the level.
			if (p == null || !falta && errores == 8) { Juego.Jugar("frames 5"); continue; }
			Llevar(p.tag, "Nivel1/Recipiente" + (falta == fruta ? "Frutas" : "Verduras"));
			if (!falta) errores++; else if (fruta) frutas++; else verduras++;
		}
		Assert.True(Juego.Visible("Nivel2"));
		Juego.Jugar("frames 1");
		moverProducto q = null;
		for (int i = 0; i < 100 && q == null; i++, Juego.Jugar("frames 5")) q = Object.FindObjectsOfType<moverProducto>().FirstOrDefault();
		// The first level-2 product goes to the wrong container, which costs the last heart.
		Llevar(q.tag, "Nivel2/Recipiente" + (q.tag == "Frutas" ? "Verduras" : "Frutas"));
		Assert.True(Juego.Visible("MenuPuntaje"));
		Juego.Jugar("wait 4");
		Assert.DoesNotContain(Engine.Registro, l => l.StartsWith("error"));
	}
}
