/*
 * Covers two scenes: Maiz, where a truck is filled by clicking silo buttons, and Pollos, where
 * chickens are dragged onto a scale to match a weight. Cargar handles one silo at a time, from the
 * highest number down. For each silo it waits for the button's collider, clicks the given number
 * of times while waiting for Avanzar's collider between clicks, waits until no Respawn-tagged
 * object remains, and then clicks Avanzar. Pesar splits a weight over the chicken weights, largest
 * first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MaizPollosTests
{
	static CtrlGeneralMaiz Maiz() { return Object.FindObjectsOfType<CtrlGeneralMaiz>().Single(); }

	/// <summary>Waits for the truck under the silos, pours from each silo that many times, and advances.</summary>
	static void Cargar(params int[] clics)
	{
		// Silos go from last to first. Cargar(1, 2) clicks Bt2cilo twice, then Bt1cilo once.
		for (int s = clics.Length; s >= 1; s--)
		{
			// Up to 600 polls of 5 frames each for the silo button's collider to turn on. If it
			// never does, the loop just ends.
			for (int i = 0; i < 600 && !GameObject.Find("Bt" + s + "cilo").GetComponent<Collider2D>().enabled; i++) Juego.Jugar("frames 5");
			for (int i = 0; i < clics[s - 1]; i++)
			{
				Juego.Jugar("clickon Bt" + s + "cilo");
				// After each click, waits up to 300 frames for Avanzar's collider before the next
				// click.
				for (int j = 0; j < 300 && !GameObject.Find("Avanzar").GetComponent<Collider2D>().enabled; j++) Juego.Jugar("frames 1");
			}
			// Waits up to 20 s, in 0.2 s steps, for every Respawn-tagged object to be gone before
			// advancing.
			for (int i = 0; i < 100 && GameObject.FindGameObjectsWithTag("Respawn").Length > 0; i++) Juego.Jugar("wait 0.2");
			Juego.Jugar("clickon Avanzar\nframes 1");
		}
	}

	static string Texto(string nombre) { return GameObject.Find(nombre).GetComponent<TextMesh>().text; }

	[Fact]
	public void J19_el_camion_cargado_con_el_pedido_gana_10_y_pasa_al_nivel_2()
	{
		Juego.Abrir("Maiz");
		Juego.Jugar("wait 1");
		Assert.Equal("3+2", Texto("Pedido"));
		// Five clicks against the order "3+2" make the truck's marker read 5, show Chulo and give
		// 10 points.
		Cargar(5);
		Assert.Equal("5", Object.FindObjectsOfType<CtrlCamion>().First().marcador.text);
		Assert.True(Juego.Visible("Chulo"));
		Assert.Equal("10", Texto("Puntos"));
		Juego.Jugar("wait 2.6");
		Assert.Equal("6+1", Texto("Pedido"));
		// Four clicks against "6+1" fall short: Equis shows and the score stays at 10.
		Cargar(4);
		Assert.True(Juego.Visible("Equis"));
		Assert.Equal("10", Texto("Puntos"));
	}

	[Fact]
	public void J19_en_el_nivel_4_se_abre_el_silo_de_las_decenas_y_el_reloj_acaba_el_juego()
	{
		Juego.Abrir("Maiz");
		Juego.Jugar("wait 1");
		Cargar(5);
		Juego.Jugar("wait 2.6");
		Cargar(7);
		Juego.Jugar("wait 2.6");
		// Through three levels only one silo is used, and Cilo2 stays hidden.
		Assert.False(Juego.Visible("Cilo2"));
		Cargar(10);
		Juego.Jugar("wait 2.6");
		Assert.Equal(4, Maiz().Nivel);
		Assert.Equal("20x1+1", Texto("Pedido"));
		// Cilo2 appears only after 4.5 s more on level 4. Cargar(1, 2) then brings the score to
		// 40.
		Juego.Jugar("wait 4.5");
		Assert.True(Juego.Visible("Cilo2"));
		Cargar(1, 2);
		Assert.Equal("40", Texto("Puntos"));
		// A further 62 s of clock end the game.
		Juego.Jugar("wait 62");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Juego.Visible("MenuPuntaje"));
	}

	/// <summary>
	/// The order text ends in Kg, which is stripped before parsing; for example, "7Kg" gives 7.
	/// </summary>
	static int Pedido() { return int.Parse(Texto("Pedido").Replace("Kg", "")); }

	/// <summary>Drags the chickens onto the scale, heaviest first, until their weight is the order.</summary>
	static void Pesar(int kilos)
	{
		// Each weight is used at most once, largest first. For example, 9 drags Pollo5 then
		// Pollo4, and 7 drags Pollo5 then Pollo2.
		foreach (int peso in new[] { 10, 5, 4, 3, 2, 1 })
			if (peso <= kilos)
			{
				Juego.Arrastrar(GameObject.Find("Pollo" + peso), GameObject.Find("Bascula"));
				kilos -= peso;
			}
	}

	[Fact]
	public void J20_el_peso_exacto_en_la_bascula_suma_10_y_trae_otro_pedido()
	{
		Juego.Abrir("Pollos");
		Juego.Jugar("frames 1\nclickon Iniciar\nwait 0.5");
		int pedido = Pedido();
		Pesar(pedido);
		Juego.Jugar("frames 1");
		Assert.Equal("10", Texto("Marcador"));
		Assert.True(Juego.Visible("Chulo"));
		Assert.Equal("1", Texto("Chulos"));
		// Two frames later the scale reads 0 and a Pollo10 appears under the spawned Asador clone.
		Juego.Jugar("frames 2");
		Assert.Equal("0", Texto("Balanza"));
		Assert.True(Juego.Visible("Asador(Clone)/Pollo10"));
	}

	[Fact]
	public void J20_un_peso_que_no_llega_falla_al_acabar_el_reloj_y_tres_fallos_acaban()
	{
		Juego.Abrir("Pollos");
		Juego.Jugar("frames 1\nclickon Iniciar\nwait 0.5");
		// One kilo short never matches, so the 61 s clock counts one failure. Another 122 s bring
		// the third failure, which stops time.
		Pesar(Pedido() - 1);
		Juego.Jugar("wait 61");
		Assert.Equal("1", Texto("Equises"));
		Assert.Equal("0", Texto("Marcador"));
		Juego.Jugar("wait 122");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Juego.Visible("MenuPuntaje"));
	}
}
