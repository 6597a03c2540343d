/*
 * Drives the cupcake-packing scene through Juego. Each test resets the static score, lives and
 * level index, then opens the scene. It waits for the belt to bring cupcakes, drags them into
 * named box slots and checks what the scene shows and logs. Cupcake polls frames until a usable
 * cupcake of the wanted kind is in reach, and Poner drops that cupcake on a slot. Static fields
 * keep their values across scene loads, so each test sets them before opening the scene and can
 * read them afterwards.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CupcakesTests
{
	/// <summary>
	/// Sets the statics before Juego.Abrir, so the new scene starts from score 0, three lives and
	/// the given level index. The index is zero-based: Nuevo(3) is the level the fourth-to-sixth
	/// test checks.
	/// </summary>
	static void Nuevo(int nivel)
	{
		PuntuacionCupcakes.puntuacion = 0;
		vidasCupcakes.vida = 3;
		ControlGeneralCupcakes.Seleccionivel = nivel;
		Juego.Abrir("EmpacadoraCupcakes");
	}

	/// <summary>Waits for a cupcake of that kind on the belt.</summary>
	static TomarMoverObjeto Cupcake(int tipo)
	{
		// Polls up to 1000 times at 5 frames each, so the test fails after at most 5000 frames
		// without a match.
		for (int i = 0; i < 1000; i++)
		{
			// A cupcake qualifies only if detener is set, habilitadorMouse is clear and x lies
			// strictly between -6 and 4. FirstOrDefault gives null when none qualifies, which
			// keeps the loop going.
			var c = Object.FindObjectsOfType<TomarMoverObjeto>().FirstOrDefault(t => t.tipodecupcake == tipo && t.detener && !t.habilitadorMouse
				&& t.transform.position.x > -6 && t.transform.position.x < 4);
			if (c != null) return c;
			Juego.Jugar("frames 5");
		}
		// Assert.Fail throws, so the return below is never reached; the method still needs it to
		// return a value.
		Assert.Fail("no cupcake of kind " + tipo);
		return null;
	}

	/// <summary>Drags a cupcake of that kind from the belt into the slot.</summary>
	static void Poner(int tipo, string hueco) { Juego.Arrastrar(Cupcake(tipo).gameObject, GameObject.Find(hueco)); }

	[Fact]
	public void J14_el_pedido_correcto_suma_80_cierra_la_caja_y_pasa_de_nivel()
	{
		Nuevo(0);
		Juego.Jugar("wait 4");
		Assert.True(Juego.Visible("Pedido1"));
		// Kinds 1, 2, 1, 2 in slots P1 to P4 are the order expected to pass at level 0. The
		// wrong-order test uses 1, 1, 1, 2.
		Poner(1, "Caja1P1");
		Poner(2, "Caja1P2");
		Poner(1, "Caja1P3");
		Poner(2, "Caja1P4");
		// A filled slot is expected to switch its collider off, and clicking Reactivar1 turns it
		// back on.
		Assert.False(GameObject.Find("Caja1P1").GetComponent<Collider2D>().enabled);
		Juego.Jugar("clickon Reactivar1");
		Assert.True(GameObject.Find("Caja1P1").GetComponent<Collider2D>().enabled);
		// Two frames after Enviar, the bien feedback and a score text of 80 are expected.
		Juego.Jugar("clickon Enviar\nframes 2");
		Assert.True(Juego.Visible("bien"));
		Assert.Contains("Marcador text=\"80\"", Juego.Estado());
		Juego.Jugar("wait 1\nclickon CajaCerrada\nwait 1.5");
		// Closing the box must log the Motociclista animator's Arrancar set to false.
		Assert.Contains("anim Motociclista Arrancar=false", Engine.Registro);
		Juego.Jugar("clickon Continuar\nframes 2");
		Assert.Equal(1, ControlGeneralCupcakes.Seleccionivel);
		// The count is two loads: the first Abrir, plus the reload from Continuar, which has moved
		// Seleccionivel to 1.
		Assert.Equal(2, Engine.Registro.Count(l => l == "load EmpacadoraCupcakes"));
	}

	[Fact]
	public void J14_un_pedido_errado_quita_un_corazon_y_se_reintenta()
	{
		Nuevo(0);
		Juego.Jugar("wait 4");
		Poner(1, "Caja1P1");
		Poner(1, "Caja1P2");
		Poner(1, "Caja1P3");
		Poner(2, "Caja1P4");
		Juego.Jugar("clickon Enviar\nframes 2");
		Assert.True(Juego.Visible("mal"));
		// A wrong order takes vida from 3 to 2 and hides the third heart. Reintentar then reloads
		// the scene with the level index still 0.
		Assert.Equal(2, vidasCupcakes.vida);
		Assert.False(Juego.Visible("Corazon3"));
		Juego.Jugar("clickon Reintentar\nframes 2");
		Assert.Equal(0, ControlGeneralCupcakes.Seleccionivel);

		// A cupcake let go away from the box stays where it was let go.
		Juego.Jugar("wait 4");
		var suelto = Cupcake(1);
		Vector3 p = Juego.Pantalla(suelto.gameObject);
		// Presses on the cupcake's screen point and releases at screen (964, 396). The pointer
		// then moves away to (352, 360), and the cupcake must stay near world x 4.5, compared to
		// one decimal place.
		Juego.Jugar("press " + (int)p.x + " " + (int)p.y + "\nmove 964 396\nrelease 964 396\nmove 352 360\nframes 2");
		Assert.Equal(4.5f, suelto.transform.position.x, 1);
		// Still two loads: Nuevo's Abrir and Reintentar's reload. The drag itself loads nothing.
		Assert.Equal(2, Engine.Registro.Count(l => l == "load EmpacadoraCupcakes"));
	}

	[Fact]
	public void J14_el_nivel_de_4_a_6_usa_la_caja_2_y_cuenta_otros_sabores()
	{
		Nuevo(3);
		Juego.Jugar("wait 4");
		Assert.True(Juego.Visible("Caja2"));
		string[] huecos = { "Caja2P1", "Caja2P2", "Caja2P3", "Caja2P4", "Caja2P5", "Caja2P6" };
		// Level index 3 shows Caja2 with six slots, and kinds 3, 3, 3, 1, 1, 1 in P1 to P6 are the
		// order expected to pass there.
		int[] tipos = { 3, 3, 3, 1, 1, 1 };
		for (int i = 0; i < 6; i++) Poner(tipos[i], huecos[i]);
		Juego.Jugar("clickon Enviar\nframes 2");
		Assert.True(Juego.Visible("bien"));
	}

	[Fact]
	public void J14_el_tiempo_quita_una_vida_una_vez_y_sin_vidas_acaba_el_juego()
	{
		Nuevo(0);
		vidasCupcakes.vida = 1;
		// The scene is reopened so that it starts with the single life set just before.
		Juego.Abrir("EmpacadoraCupcakes");
		// After 104 s the level timer is expected to fail the order, taking vida from 1 to 0. Two
		// more seconds bring the score menu with time stopped.
		Juego.Jugar("wait 104");
		Assert.True(Juego.Visible("mal"));
		Assert.Equal(0, vidasCupcakes.vida);
		Juego.Jugar("wait 2");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Juego.Visible("MenuPuntaje"));
		Assert.Equal(0, vidasCupcakes.vida);

		Nuevo(0);
		// With three lives, 110 s costs exactly one life (3 to 2) and offers Reintentar instead of
		// ending the game.
		Juego.Jugar("wait 110");
		Assert.Equal(2, vidasCupcakes.vida);
		Assert.True(Juego.Visible("Reintentar"));
	}
}
