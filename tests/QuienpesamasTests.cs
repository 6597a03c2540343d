/*
 * Drives the weight-comparison minigame and a bus scene through scripted input, checking scores,
 * failures, rounds and scene loads through PlayerPrefs, UI labels and the engine log. Empezar
 * opens the loader scene and clicks through to the game. Elegir then answers a round by picking
 * one of the two ObjectValue2 objects. The clock test relies on waits adding up: the first round's
 * clock runs out between 14.9 and 15.1 seconds after Empezar returns, and each gap between rounds
 * is covered by a 1.6-second wait.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class QuienpesamasTests
{
	/// <summary>
	/// Searches the whole loaded scene on each call, so it finds the objects of the round being
	/// played.
	/// </summary>
	static ObjectValue2[] Objetos() { return Object.FindObjectsOfType<ObjectValue2>(); }

	static void Elegir(bool pesado)
	{
		// Sorting by id makes the pick repeatable: index 1 is the object these tests treat as
		// heavier and index 0 the lighter one. This assumes exactly two objects, as J26 asserts.
		var o = Objetos().OrderBy(v => v.id).ToArray();
		Juego.Clic((pesado ? o[1] : o[0]).gameObject);
	}

	static void Empezar()
	{
		Juego.Abrir("CargandoQuienpesamas");
		// Fixed waits and frame counts separate the clicks, so this script depends on when Iniciar
		// and Jugar become clickable.
		Juego.Jugar("wait 0.7\nframes 1\nclickon Iniciar\nwait 0.6\nclickon Jugar\nframes 2");
	}

	[Fact]
	public void J26_del_cargador_al_juego_y_el_mas_pesado_suma_y_pasa_de_ronda()
	{
		Empezar();
		Assert.True(Juego.Registro("load Mini2"));
		Assert.True(Juego.Registro("load GameQuienpesamas"));
		Assert.Equal(2, Objetos().Length);
		// An answer just before the clock's end is the round's only result.
		Juego.Jugar("wait 14.5");
		Elegir(true);
		Assert.Equal(1, PlayerPrefs.GetInt("Score"));
		// Score in PlayerPrefs counts correct answers (1 here), while the Marcador label shows
		// points, 10 for this answer.
		Assert.Contains("Marcador text=\"10\"", Juego.Estado());
		Juego.Jugar("wait 1.6");
		Assert.Equal(1, PlayerPrefs.GetInt("RondaN"));
		Assert.Equal(0, PlayerPrefs.GetInt("Fail"));
		Assert.Equal(2f, PlayerPrefs.GetFloat("ClockVel"));
		// A second load entry for the game scene shows that the next round reloads the scene.
		Assert.Equal(2, Engine.Registro.Count(l => l == "load GameQuienpesamas"));
		Assert.Equal("1", GameObject.Find("Aciertos").GetComponent<UILabel>().text);
		// A wrong pick in round two raises Fail to 1 and leaves Score unchanged.
		Elegir(false);
		Assert.Equal(1, PlayerPrefs.GetInt("Fail"));
		Assert.Equal(1, PlayerPrefs.GetInt("Score"));
	}

	[Fact]
	public void J26_el_reloj_cuenta_como_fallo_se_acorta_cada_ronda_y_tras_la_10_sale_el_puntaje()
	{
		Empezar();
		Juego.Jugar("wait 14.9");
		Assert.Equal(0, PlayerPrefs.GetInt("Fail"));
		Juego.Jugar("wait 0.2");
		Assert.Equal(1, PlayerPrefs.GetInt("Fail"));
		Juego.Jugar("wait 1.6");
		Assert.Equal(1f, PlayerPrefs.GetFloat("TimeInc"));
		Juego.Jugar("wait 13.7");
		Assert.Equal(1, PlayerPrefs.GetInt("Fail"));
		Juego.Jugar("wait 0.4");
		Assert.Equal(2, PlayerPrefs.GetInt("Fail"));
		Juego.Jugar("wait 1.6");
		// Rounds 2 to 10 are answered correctly. Nine hits at 10 points each give the final label
		// of 90 once RondaN reaches 11.
		for (int ronda = 2; ronda < 11; ronda++) { Elegir(true); Juego.Jugar("wait 1.6"); }
		Assert.Equal(11, PlayerPrefs.GetInt("RondaN"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Juego.Visible("MenuPuntaje"));
		Assert.Equal("90", GameObject.Find("MenuPuntaje/PuntajeFinal").GetComponent<UILabel>().text);
		Assert.True(CtrlInicio.varboolean);
	}

	[Fact]
	public void J33_el_carro_tactil_llega_a_la_escuela_y_el_inventario_equipa()
	{
		Juego.Abrir("iniciobus");
		Juego.Jugar("frames 2");
		var equipo = GameObject.Find("Personaje").GetComponent<InvEquipment>();
		// The starting equipment is compared by base item name and in this order.
		Assert.Equal(new[] { "Espada", "Escudo" }, equipo.equippedItems.Select(i => i.baseItem.name));
		Juego.Jugar("clickon EquipRandomItem");
		Assert.Equal(3, equipo.equippedItems.Count);
		// The touch control is found by projecting a fixed world point to the screen, so the press
		// lands on it at any resolution.
		var palanca = Camera.main.WorldToScreenPoint(new Vector3(-6.5f, -2, 0));
		Juego.Jugar("press " + palanca.x + " " + palanca.y + "\nframes 100");
		Assert.True(GameObject.Find("Bus").transform.position.y > -1.5f);
		Juego.Jugar("frames 250");
		Assert.True(Juego.Registro("load intbus"));
	}
}
