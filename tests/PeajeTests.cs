/*
 * Exercises the toll scene, where cars arrive carrying a payment and the player drags the bill for
 * the change onto a car at the first toll. Pagar polls frames until a car assigned to CtrlP1 has x
 * below 0.5. It works out the change from dineroparapagar and Precio, then drags either the
 * matching bill or a different one. Tests read the score text and which toll, heart and feedback
 * objects are active.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PeajeTests
{
	// What each car's toll costs: the right change is the payment less it.
	static int Precio(string carro)
	{
		// Any other name costs 3000. For example, Carro3(Clone) paying 20000 needs 8000 in change.
		return carro == "Carro1(Clone)" || carro == "Carro7(Clone)" ? 7000 : carro == "Carro3(Clone)" ? 12000 : 3000;
	}

	static void Nuevo()
	{
		PuntajePeaje.puntuacion = 0;
		Juego.Abrir("Peaje");
	}

	/// <summary>Waits for a car at a toll and drags the bill of that value (or the right one) onto it.</summary>
	static MovercPeaje Pagar(bool bien)
	{
		MovercPeaje carro = null;
		for (int i = 0; i < 1000 && carro == null; i++)
		{
			Juego.Jugar("frames 1");
			// If no car matches within 1000 frames, carro stays null and the next line throws.
			carro = Object.FindObjectsOfType<MovercPeaje>().FirstOrDefault(c => c.nombrePeaje == "CtrlP1" && c.transform.position.x < 0.5f);
		}
		int cambio = carro.dineroparapagar - Precio(carro.name);
		// The wrong bill is the first listed value unlike the change: 3000, or 8000 when the
		// change is 3000.
		int billete = bien ? cambio : System.Array.Find(new[] { 3000, 8000, 12000, 13000, 17000, 18000, 22000 }, b => b != cambio);
		Juego.Arrastrar(GameObject.Find("Billete" + billete), carro.gameObject);
		return carro;
	}

	static string Marcador() { return GameObject.Find("Marcador").GetComponent<TextMesh>().text; }

	[Fact]
	public void J17_el_carro_muestra_su_pago_y_el_cambio_correcto_abre_el_peaje()
	{
		Nuevo();
		MovercPeaje carro = null;
		for (int i = 0; i < 500 && carro == null; i++)
		{
			Juego.Jugar("frames 1");
			carro = Object.FindObjectsOfType<MovercPeaje>().FirstOrDefault(c => c.nombrePeaje == "CtrlP1");
		}
		// The shown payment is named bi plus its thousands; for example, 20000 shows bi20.
		Assert.True(Juego.Visible("CtrlP1/bi" + carro.dineroparapagar / 1000));
		Assert.True(Juego.Visible("CtrlP1/abajo"));
		Pagar(true);
		Assert.Equal("10", Marcador());
		Assert.True(Juego.Visible("CtrlP1/arriba"));
		Assert.False(Juego.Visible("CtrlP1/bi" + carro.dineroparapagar / 1000));
	}

	[Fact]
	public void J17_el_cambio_errado_resta_10_y_cinco_errores_cuestan_un_corazon()
	{
		Nuevo();
		for (int i = 1; i <= 5; i++)
		{
			Pagar(false);
			// Each wrong change takes 10, so after i errors the score reads -10 × i.
			Assert.Equal((-10 * i).ToString(), Marcador());
			Assert.True(Juego.Visible("X"));
			Juego.Jugar("wait 1");
		}
		// Five errors are expected to remove the third heart.
		Assert.False(Juego.Visible("Corazon3"));
	}

	[Fact]
	public void J17_cinco_cambios_seguidos_dan_el_bono_y_40_puntos_abren_el_segundo_carril()
	{
		Nuevo();
		for (int i = 1; i <= 5; i++) Pagar(true);
		// Five right changes give 90 in all and show Ganochulo. Lane 2's generator is then active
		// but lane 3's is not.
		Assert.Equal("90", Marcador());
		Assert.True(Juego.Visible("Ganochulo"));
		Assert.True(Juego.Visible("GenerarcarrosPeaje2"));
		Assert.False(Juego.Visible("GenerarcarrosPeaje3"));
	}

	[Fact]
	public void J17_un_billete_sobre_un_carro_que_no_ha_llegado_al_peaje_no_abre_ninguno()
	{
		Nuevo();
		Juego.Jugar("wait 0.3");
		var carro = Object.FindObjectsOfType<MovercPeaje>().Single();
		// At 0.3 s the only car has no toll yet (nombrePeaje is null), so even the right bill must
		// leave CtrlP1 closed.
		Assert.Null(carro.nombrePeaje);
		int cambio = carro.dineroparapagar - Precio(carro.name);
		Juego.Arrastrar(GameObject.Find("Billete" + cambio), carro.gameObject);
		Assert.False(Juego.Visible("CtrlP1/arriba"));
	}

	[Fact]
	public void J17_el_carro_espera_en_el_peaje_cerrado_y_a_los_39_s_cuesta_un_corazon_y_30_puntos()
	{
		Nuevo();
		Juego.Jugar("wait 3");
		var carro = Object.FindObjectsOfType<MovercPeaje>().Single();
		float x = carro.transform.position.x;
		Juego.Jugar("wait 2");
		// Between 3 s and 5 s the car's x does not change while the toll stays closed.
		Assert.Equal(x, carro.transform.position.x, 3);
		Assert.True(Juego.Visible("Corazon3"));
		// By about 40.5 s a heart and 30 points are gone and barrarota1 shows. Half a second later
		// the car has moved on.
		Juego.Jugar("wait 35.5");
		Assert.False(Juego.Visible("Corazon3"));
		Assert.Equal("-30", Marcador());
		Assert.True(Juego.Visible("barrarota1"));
		Juego.Jugar("wait 0.5");
		Assert.True(carro.transform.position.x > x);
		// Lives are forced to 0 to check that the end menu comes within 1.1 s.
		vidasPeaje.vida = 0;
		Juego.Jugar("wait 1.1");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Juego.Visible("MenuPuntaje"));
	}
}
