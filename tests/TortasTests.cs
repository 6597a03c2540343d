/*
 * Tests a cake-order game where fruits are placed on cakes and a two-digit price is set before the
 * order is sent. Empezar opens the scene and presses Iniciar. Poner takes a fruit from its
 * generator and clicks slot n on a cake. Precio raises the tens and units digits with the plus
 * buttons.
 */
using UnityEngine;
using Xunit;

public class TortasTests
{
	static void Empezar()
	{
		Juego.Abrir("Tortas");
		Juego.Jugar("frames 1\nclickon Iniciar\nwait 0.5");
	}

	static void Poner(string fruta, int torta, int n)
	{
		Juego.Jugar("clickon Generador" + fruta + "\nclickon Torta" + torta + "/" + fruta + n + "\nframes 1");
	}

	static void Precio(int decenas, int unidades)
	{
		for (int i = 0; i < decenas; i++) Juego.Jugar("clickon MasDecenas");
		for (int i = 0; i < unidades; i++) Juego.Jugar("clickon MasUnidades");
	}

	[Fact]
	public void J15_el_pedido_con_sus_frutas_y_su_precio_suma_20_y_pasa_al_nivel_2()
	{
		Empezar();
		Assert.True(Juego.Visible("Pedido1(Clone)"));
		Poner("Fresa", 1, 1);
		Poner("Fresa", 1, 2);
		// Two strawberries and a price of 25 fill the first order.
		Precio(2, 5);
		Juego.Jugar("clickon Enviar\nframes 1");
		Assert.True(Juego.Visible("Chulos"));
		// A right order adds 20 and, about a second later, moves to level 2 with the tens digit N1
		// back at 0.
		Assert.Contains("Marcador text=\"20\"", Juego.Estado());
		Juego.Jugar("wait 1.1");
		Assert.False(Juego.Visible("Chulos"));
		Assert.True(Juego.Visible("Pedido2(Clone)"));
		Assert.Equal(2, Juego.Uno<CtrlGeneralTortas>().Nivel);
		Assert.Contains("N1 text=\"0\"", Juego.Estado());
	}

	[Fact]
	public void J15_cuenta_o_precio_errados_quitan_un_corazon_en_el_mismo_nivel()
	{
		Empezar();
		Poner("Fresa", 1, 1);
		// A kiwi in place of a strawberry fails the order, and so does a price of 24 with two
		// strawberries. Each failure costs a heart while Nivel stays at 1.
		Poner("Kiwii", 1, 1);
		Precio(2, 5);
		Juego.Jugar("clickon Enviar\nframes 1");
		Assert.True(Juego.Visible("Equis"));
		Assert.False(Juego.Visible("Corazon3"));
		Juego.Jugar("wait 1.1");
		Poner("Fresa", 1, 2);
		Poner("Fresa", 1, 3);
		Precio(2, 4);
		Juego.Jugar("clickon Enviar\nframes 1");
		Assert.False(Juego.Visible("Corazon2"));
		Assert.Equal(1, Juego.Uno<CtrlGeneralTortas>().Nivel);
		Juego.Jugar("wait 1.1");
		Poner("Fresa", 1, 4);
		Poner("Fresa", 1, 5);
		Precio(2, 5);
		Juego.Jugar("clickon Enviar\nframes 1");
		Assert.Equal(2, Juego.Uno<CtrlGeneralTortas>().Nivel);
	}

	[Fact]
	public void J15_los_digitos_del_precio_dan_la_vuelta_de_0_a_9()
	{
		Empezar();
		// The digits wrap around: minus from 0 gives 9, and plus from 9 gives 0.
		Juego.Jugar("clickon MenosDecenas\nclickon MenosUnidades\nframes 1");
		Assert.Contains("N1 text=\"9\"", Juego.Estado());
		Assert.Contains("N2 text=\"9\"", Juego.Estado());
		Juego.Jugar("clickon MasDecenas\nclickon MasUnidades\nclickon MasUnidades\nframes 1");
		Assert.Contains("N1 text=\"0\"", Juego.Estado());
		Assert.Contains("N2 text=\"1\"", Juego.Estado());
	}

	[Fact]
	public void J15_el_reloj_quita_un_solo_corazon_y_sin_corazones_acaba()
	{
		Empezar();
		// After 62 seconds only one heart is lost. Another 122 seconds without input remove the
		// rest and stop time.
		Juego.Jugar("wait 62");
		Assert.True(Juego.Visible("Corazon2"));
		Assert.False(Juego.Visible("Corazon3"));
		Juego.Jugar("wait 122");
		Assert.False(Juego.Visible("Corazon1"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Juego.Visible("MenuPuntaje"));
	}
}
