/*
 * Plays the RestauranteCarnes scene through Juego's script strings ("wait" with seconds, "frames"
 * with a count) and clicks on grill pieces. It checks scoring, hearts, burnt pieces and the
 * opening of grill 2 against the Marcador text, object visibility and static fields. Pieces are
 * told apart only by their x position.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CarnesTests
{
	static void Nuevo()
	{
		// Tiemporeloj.vel is static and outlives a test, and the grill-2 test raises it, so every
		// test starts from 1.
		Tiemporeloj.vel = 1;
		Juego.Abrir("RestauranteCarnes");
		Juego.Jugar("frames 2");
	}

	static Controladorcarne Pieza(int parrilla)
	{
		// Grills sit 3 units apart from x = -6: grill 1 is at -6, grill 2 at -3 and grill 3 at 0.
		// Single throws if no piece, or more than one piece, is within 0.1 of that x.
		float x = -6 + 3 * (parrilla - 1);
		return Object.FindObjectsOfType<Controladorcarne>().Single(c => Mathf.Abs(c.transform.position.x - x) < 0.1f);
	}

	static void Clic(int parrilla) { Juego.Clic(Pieza(parrilla).gameObject); }

	static string Marcador() { return GameObject.Find("Marcador").GetComponent<TextMesh>().text; }

	[Fact]
	public void J16_dos_clics_en_su_punto_suman_20_y_la_pieza_se_sirve_y_se_repone()
	{
		Nuevo();
		Assert.True(Juego.Visible("fraccion1/uncuarto"));
		var primera = Pieza(1);
		Juego.Jugar("wait 14");
		Assert.True(GameObject.Find("reloj1").GetComponent<Tiemporeloj>().indiceSlots > 10);
		Clic(1);
		Assert.Equal("10", Marcador());
		Assert.True(GameObject.Find("reloj1").GetComponent<Tiemporeloj>().indiceSlots < 2);
		Juego.Jugar("wait 14");
		Clic(1);
		Assert.Equal("20", Marcador());
		Juego.Jugar("wait 1.1");
		// Uses Unity's overloaded ==, so a destroyed piece compares equal to null even though the
		// test still holds its reference.
		Assert.True(primera == null);
		Assert.NotNull(Pieza(1));
	}

	[Fact]
	public void J16_fuera_de_su_punto_resta_5_y_cuatro_fallos_cuestan_un_corazon()
	{
		Nuevo();
		for (int i = 1; i <= 4; i++)
		{
			Juego.Jugar("wait 2");
			Clic(1);
			// Each early click takes 5 more points: the first gives "-5" and the fourth "-20".
			// Corazon3 stays visible through three misses and is hidden after the fourth.
			Assert.Equal((-5 * i).ToString(), Marcador());
			Assert.Equal(i < 4, Juego.Visible("Corazon3"));
		}
	}

	[Fact]
	public void J16_la_pieza_quemada_cuesta_un_corazon_y_sale_otra()
	{
		Nuevo();
		var primera = Pieza(1);
		Juego.Jugar("wait 66");
		Assert.True(primera == null);
		Assert.False(Juego.Visible("Corazon3"));
		Assert.Equal("-5", Marcador());
		Assert.NotNull(Pieza(1));
		Assert.Contains("anim animaquemada Quemad=true", Engine.Registro);
		// Setting the static life count to 1 makes the next burnt piece the last life, after which
		// the test expects a stopped clock and the score menu.
		vidasCarnes.vida = 1;
		Juego.Jugar("wait 66");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Juego.Visible("MenuPuntaje"));
	}

	[Fact]
	public void J16_cuatro_aciertos_abren_la_parrilla_2_y_los_puntos_aceleran_el_reloj()
	{
		Nuevo();
		for (int i = 0; i < 4; i++)
		{
			Juego.Jugar("wait 14");
			Clic(1);
			// A piece is served after its second hit, so after hits 2 and 4 the test waits 1.1 s
			// for the replacement to appear, as in the first test.
			if (i % 2 == 1) Juego.Jugar("wait 1.1");
		}
		Assert.True(Juego.Visible("GeneradorCarnes2"));
		Assert.True(Juego.Visible("fraccion2"));
		Assert.NotNull(Pieza(2));
		Assert.False(Juego.Visible("GeneradorCarnes3"));
		Assert.Equal(1, Tiemporeloj.vel);
		// Posting IncrementarPuntos with 180 directly is expected to raise the static clock speed
		// from 1 to 1.6. It is reset afterwards because the field is shared by later tests.
		NotificationCenter.DefaultCenter().PostNotification(Juego.Uno<PuntajeCarnes>(), "IncrementarPuntos", 180);
		Juego.Jugar("frames 1");
		Assert.Equal(1.6f, Tiemporeloj.vel);
		Tiemporeloj.vel = 1;
	}
}
