/*
 * Plays two scenes: OPERAMAT, where number tiles are dragged into boxes, and Regla, where a
 * pointer is dragged along a ruler and checked. Nuevo resets the three statics before opening
 * OPERAMAT. Llenar reads each box's numeroCaja and drags the Numero tile of that value onto it. In
 * Regla, Pedido reads the wanted measure, and Medir turns a centimetre value into a world x, drags
 * the pointer there in screen space and presses BotonRegla.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class OperamatReglaTests
{
	static string Texto(string nombre) { return GameObject.Find(nombre).GetComponent<TextMesh>().text; }

	static void Nuevo()
	{
		controlJuegoOPERAMATMULTI.puntuacion = 0;
		PuntajeOPERAMATMULTI.puntuacion = 0;
		vidasOperamat.vida = 3;
		Juego.Abrir("OPERAMAT");
		Juego.Jugar("frames 2");
	}

	static void Llenar(int nivel)
	{
		// Boxes per level for levels 1 to 10. nivel is 1-based, and any value outside 1 to 10
		// indexes past the array.
		for (int i = 0; i < new[] { 1, 1, 2, 2, 2, 2, 2, 3, 3, 3 }[nivel - 1]; i++)
		{
			var caja = GameObject.Find("Nivel" + nivel + "/Caja" + (i + 1));
			// The tile is chosen by the box's own number; for example, a box with numeroCaja 3
			// gets Numero3.
			Juego.Arrastrar(GameObject.Find("Numero" + caja.GetComponent<cajadatoOPERAMATMULTI>().numeroCaja), caja);
		}
	}

	[Fact]
	public void J31_la_ficha_en_su_caja_cuenta_y_el_nivel_completo_suma_10_y_pasa_al_siguiente()
	{
		Nuevo();
		Llenar(1);
		// A completed level 1 gives 10 points and one hit. After 4.1 s, level 2 replaces it.
		Assert.Equal("10", Texto("Marcador"));
		Assert.Equal("1", Texto("Aciertos"));
		Juego.Jugar("wait 4.1");
		Assert.True(Juego.Visible("Nivel2"));
		Assert.False(Juego.Visible("Nivel1"));
		Assert.True(Juego.Visible("animlevel/NumeroNivel2"));

		var caja = GameObject.Find("Nivel2/Caja1");
		// A tile of the wrong value sits at the box's x without scoring.
		Juego.Arrastrar(GameObject.Find("Numero3"), caja);
		var ficha = Object.FindObjectsOfType<MoverOPERAMATMULTI>().Single(f => f.numeroElemento == 3);
		Assert.Equal(caja.transform.position.x, ficha.transform.position.x, 3);
		Assert.Equal("10", Texto("Marcador"));
		// Dropped on another source, Numero5, the tile returns to Numero3's x instead.
		Juego.Arrastrar(ficha.gameObject, GameObject.Find("Numero5"));
		Assert.Equal(GameObject.Find("Numero3").transform.position.x, ficha.transform.position.x, 3);
		// A wrong tile clicked in its box goes back and frees the box.
		Juego.Arrastrar(GameObject.Find("Numero3"), caja);
		// Dragging again from Numero3 creates a second value-3 tile, found as the one that is not
		// ficha.
		var otra = Object.FindObjectsOfType<MoverOPERAMATMULTI>().Single(f => f != ficha && f.numeroElemento == 3);
		Juego.Clic(otra.gameObject);
		Assert.Equal(GameObject.Find("Numero3").transform.position.x, otra.transform.position.x, 3);
		Llenar(2);
		Assert.Equal("20", Texto("Marcador"));
	}

	[Fact]
	public void J31_el_reloj_de_63_s_acaba_el_juego_y_tras_el_nivel_10_sale_el_final()
	{
		Nuevo();
		// Sixty-three seconds without play end the game.
		Juego.Jugar("wait 63");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Juego.Visible("MenuPuntaje"));

		Nuevo();
		// Ten levels at 10 points make 100. The final object then shows, the timer is gone, and
		// 7.5 s later the score menu stops time.
		for (int n = 1; n <= 10; n++) { Llenar(n); Juego.Jugar("wait 4.1"); }
		Assert.Equal("100", Texto("Marcador"));
		Assert.True(Juego.Visible("final"));
		Assert.False(Juego.Visible("timeOPERAMATMULTI"));
		Juego.Jugar("wait 7.5");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Juego.Visible("MenuPuntaje"));
	}

	/// <summary>
	/// The invariant culture reads "7.5" as 7.5 in any locale.
	/// </summary>
	static float Pedido() { return float.Parse(Texto("Centimetros"), System.Globalization.CultureInfo.InvariantCulture); }

	/// <summary>Drags the pointer to CM (then on to DESPUES, if given), lets it go and presses the check.</summary>
	static void Medir(float cm, float despues = float.NaN)
	{
		var puntero = GameObject.Find("Puntero");
		var a = Juego.Pantalla(puntero);
		// Maps cm linearly to a world x on the pointer's own row; for example, 10 cm gives 10 ×
		// 1.041 - 8.0351 = 2.3749.
		var b = Camera.main.WorldToScreenPoint(new Vector3(cm * 1.041f - 8.0351f, puntero.transform.position.y, 0));
		string P(Vector3 v) => v.x.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + v.y.ToString(System.Globalization.CultureInfo.InvariantCulture);
		// Presses on the pointer, moves to the target and waits two frames before anything else.
		string arrastre = "press " + P(a) + "\nmove " + P(b) + "\nframes 2\n";
		// NaN is the default that means no second target. With despues given, the drag goes on to
		// that point, and the release happens there.
		if (!float.IsNaN(despues))
		{
			b = Camera.main.WorldToScreenPoint(new Vector3(despues * 1.041f - 8.0351f, puntero.transform.position.y, 0));
			arrastre += "move " + P(b) + "\nframes 2\n";
		}
		Juego.Jugar(arrastre + "release " + P(b) + "\nclickon BotonRegla\nframes 2");
	}

	[Fact]
	public void J32_el_puntero_en_la_medida_pedida_da_puntos_y_otra_medida()
	{
		Juego.Abrir("Regla");
		Juego.Jugar("frames 2");
		float pedido = Pedido();
		Medir(pedido);
		// A right measure scores 15 to 29, keeps the first heart, and shows that value on Marcador
		// a second later.
		Assert.InRange(generarNumeroRegla.valorPuntaje, 15, 29);
		Assert.True(Juego.Visible("Corazon1"));
		Juego.Jugar("wait 1");
		Assert.Equal(generarNumeroRegla.valorPuntaje.ToString(), Texto("Marcador"));
		float otro = Pedido();
		// A value 0.2 off, or 0.2 under when 0.2 over would pass 14.9, costs Corazon1. The right
		// value then scores without losing Corazon2.
		Medir(otro + 0.2f > 14.9f ? otro - 0.2f : otro + 0.2f);
		Assert.False(Juego.Visible("Corazon1"));
		Medir(otro);
		Assert.True(Juego.Visible("Corazon2"));
		// Dragged on past the end of the ruler, the pointer stays at its last place, and that is read.
		float puntos = generarNumeroRegla.valorPuntaje;
		// The second target, 17, lies past the ruler's end. The score must still rise and Corazon2
		// must stay.
		Medir(Pedido(), 17);
		Assert.True(generarNumeroRegla.valorPuntaje > puntos);
		Assert.True(Juego.Visible("Corazon2"));
	}

	[Fact]
	public void J32_tres_fallos_o_la_barra_acaban_el_juego()
	{
		Juego.Abrir("Regla");
		Juego.Jugar("frames 2");
		float pedido = Pedido();
		// A measure far from the order: 1 when the order is above 7, else 14.
		float malo = pedido > 7 ? 1 : 14;
		for (int i = 0; i < 3; i++) Medir(malo);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Juego.Visible("MenuPuntaje"));

		Juego.Abrir("Regla");
		// Without any measuring, the bar ends the game between 29 and 30.5 s.
		Juego.Jugar("wait 29");
		Assert.False(Juego.Visible("MenuPuntaje"));
		Juego.Jugar("wait 1.5");
		Assert.True(Juego.Visible("MenuPuntaje"));
	}
}
