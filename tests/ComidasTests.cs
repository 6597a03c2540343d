/*
 * Plays the fast-food scene: it takes items from the counter, drops them into bag holes, types
 * totals on the register and hands the bag to the customer. Results are checked on the score text,
 * visible objects, the level number and Engine.Registro. The level, score and lives are static
 * fields, so each test sets them first.
 */
using UnityEngine;
using Xunit;

public class ComidasTests
{
	static void Nuevo(int nivel = 0)
	{
		// The static level picks which order the scene sets up; 0 is the default, and the third
		// test uses 2.
		CtrlGeneralcomidasrapidas.SeleccionNivel = nivel;
		PuntajeJalbevo.puntuacion = 0;
		vidasJalbevo.vida = 3;
		Juego.Abrir("Game-comidasrapidas");
		Juego.Jugar("wait 4");
	}

	static void Servir(int comida, int hueco, int bolsa = 1)
	{
		// Clicking Comida<n> spawns "Item<n>(Clone)", which is then dragged onto
		// Bolsa<bag>/Hueco<hole>. For example, Servir(4, 2) drags Item4(Clone) into Bolsa1/Hueco2.
		Juego.Jugar("clickon Comida" + comida + "\nwait 0.3");
		Juego.Arrastrar(GameObject.Find("Item" + comida + "(Clone)"), GameObject.Find("Bolsa" + bolsa + "/Hueco" + hueco));
		Juego.Jugar("frames 2");
	}

	static void Teclear(string numero)
	{
		// Each digit is one click, so "5450" clicks Tecla5, Tecla4, Tecla5, Tecla0 in that order.
		foreach (char c in numero) Juego.Jugar("clickon Registradora/Tecla" + c);
	}

	static string Marcador() { return GameObject.Find("Marcador").GetComponent<TextMesh>().text; }

	[Fact]
	public void J18_el_pedido_en_la_bolsa_la_factura_y_la_entrega_pasan_al_siguiente_cliente()
	{
		Nuevo();
		Assert.True(Juego.Visible("Globotexto"));
		Servir(2, 1);
		Assert.True(Juego.Visible("Chulo1"));
		Assert.Equal("10", Marcador());
		Servir(4, 2);
		Assert.True(Juego.Visible("Chulo2"));
		Assert.True(Juego.Visible("Registradora"));
		Teclear("5450");
		Assert.Contains("TextoRegistradora text=\"5450\"", Juego.Estado());
		Juego.Jugar("clickon Registradora/Enter\nframes 1");
		Assert.True(Juego.Visible("Bolsa1/Factura"));
		// Each correct item gives 10, and the correct total adds 50, moving the score from 20 to
		// 70.
		Assert.Equal("70", Marcador());
		Juego.Arrastrar(GameObject.Find("Bolsa1"), GameObject.Find("Cliente1"));
		Assert.False(Juego.Visible("Bolsa1"));
		Juego.Jugar("wait 3");
		Assert.Equal(1, CtrlGeneralcomidasrapidas.SeleccionNivel);
		// After the delivery the level goes to 1 and the log must show the scene loaded twice.
		Assert.Equal(2, Engine.Registro.FindAll(l => l == "load Game-comidasrapidas").Count);
		Juego.Jugar("wait 4");
		Assert.True(Juego.Visible("Cliente2"));
	}

	[Fact]
	public void J18_lo_errado_resta_10_sin_bajar_de_0_y_tres_errores_cuestan_un_corazon()
	{
		Nuevo();
		Servir(1, 1);
		Assert.True(Juego.Visible("animX"));
		// A wrong item would cost 10, but the score stays at 0 rather than going negative.
		Assert.Equal("0", Marcador());
		Assert.Null(GameObject.Find("Bolsa1/Hueco1/Item1(Clone)(Clone)"));
		Servir(2, 1);
		Servir(4, 2);
		Assert.Equal("20", Marcador());
		Teclear("54");
		Juego.Jugar("clickon Registradora/Borrar");
		// Borrar clears the typed "54" back to "0" before the real attempt.
		Assert.Contains("TextoRegistradora text=\"0\"", Juego.Estado());
		Teclear("5451");
		Juego.Jugar("clickon Registradora/Enter\nframes 1");
		Assert.Equal("10", Marcador());
		Assert.True(Juego.Visible("Flechafactura"));
		// Two errors so far (the wrong item and the wrong total) still leave Corazon3; the next
		// wrong total is the third and hides it.
		Assert.True(Juego.Visible("Corazon3"));
		Teclear("1");
		Juego.Jugar("clickon Registradora/Enter\nframes 1");
		Assert.Equal("0", Marcador());
		Assert.False(Juego.Visible("Corazon3"));
	}

	[Fact]
	public void J18_el_nivel_2_pide_tres_productos_en_la_bolsa_2_y_su_total()
	{
		Nuevo(2);
		Servir(1, 1, 2);
		Servir(4, 2, 2);
		// On level 2 the register stays hidden until the third product is in bag 2.
		Assert.False(Juego.Visible("Registradora"));
		Servir(6, 3, 2);
		Assert.True(Juego.Visible("Registradora"));
		Teclear("5450");
		Juego.Jugar("clickon Registradora/Enter\nframes 1");
		// The level-0 total 5450 is rejected here, and only 14950 makes the invoice appear.
		Assert.False(Juego.Visible("Bolsa2/Factura"));
		Teclear("14950");
		Juego.Jugar("clickon Registradora/Enter\nframes 1");
		Assert.True(Juego.Visible("Bolsa2/Factura"));
	}
}
