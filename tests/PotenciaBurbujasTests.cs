/*
 * Covers the powers scene, where result pieces are dragged into row boxes, and the bubbles scene,
 * where bubbles are clicked by name. Poner's piece value is (nivel + fila) to the power e. It
 * drags Resultado{valor}_{fila} onto box Cuadro{e} of that row. Reventar clicks a bubble inside
 * the current level's clone, reading the level from the single CtrlBurbujas on every call.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PotenciaBurbujasTests
{
	static string Texto(string nombre) { return GameObject.Find(nombre).GetComponent<TextMesh>().text; }

	static void Poner(int nivel, int fila, int e)
	{
		// Level 1, row 3, exponent 2 gives (1+3)^2 = 16, so Resultado16_3 goes to Linea3/Cuadro2.
		int valor = (int)Mathf.Pow(nivel + fila, e);
		Juego.Arrastrar(GameObject.Find("Nivel" + nivel + "/Resultado" + valor + "_" + fila), GameObject.Find("Nivel" + nivel + "/Linea" + fila + "/Cuadro" + e));
		Juego.Jugar("frames 2");
	}

	[Fact]
	public void J29_los_resultados_en_su_cuadro_suman_las_filas_llenas_se_cortan_y_se_pasa_de_nivel()
	{
		PuntosPotenciacion.Puntospotenciac = 0;
		Juego.Abrir("Gamepotencia");
		Juego.Jugar("wait 3.1");
		Assert.True(Juego.Visible("Nivel1"));
		Poner(1, 3, 1);
		Assert.Equal("10", Texto("Marcador"));
		Assert.True(Juego.Visible("chulo"));
		var pieza = GameObject.Find("Nivel1/Resultado3_2");
		Vector3 antes = pieza.transform.position;
		// Resultado3_2 is the wrong piece for row 3's Cuadro2. The score falls from 10 to 5, X
		// shows, and the piece returns exactly to where it started.
		Juego.Arrastrar(pieza, GameObject.Find("Nivel1/Linea3/Cuadro2"));
		Juego.Jugar("frames 2");
		Assert.Equal("5", Texto("Marcador"));
		Assert.True(Juego.Visible("X"));
		Assert.Equal(antes, pieza.transform.position);
		for (int e = 2; e <= 4; e++) Poner(1, 3, e);
		// A box of another row filled while the full row is being cut counts that row once.
		Poner(1, 2, 1);
		// Filling row 3 starts the saw animation, and the row is gone 0.4 s later.
		Assert.True(Juego.Visible("AnimSierra"));
		Juego.Jugar("wait 0.4");
		Assert.False(Juego.Visible("Nivel1/Linea3"));
		for (int e = 2; e <= 4; e++) Poner(1, 2, e);
		Juego.Jugar("wait 0.4");
		// Once row 2 is full as well, Sostenercuadros is expected to show.
		Assert.True(Juego.Visible("Sostenercuadros"));
		// A piece carried over the level trigger is not a level passed.
		Juego.Arrastrar(GameObject.Find("Nivel1/Resultado2_1"), GameObject.Find("PasardeNivel"));
		for (int e = 1; e <= 4; e++) Poner(1, 1, e);
		// After row 1 is full, 2 s bring level 2 and its banner, with 115 points in all.
		Juego.Jugar("wait 2");
		Assert.True(Juego.Visible("Nivel2"));
		Assert.True(Juego.Visible("imgnexlevel"));
		Assert.Equal("115", Texto("Marcador"));
	}

	[Fact]
	public void J29_el_puntaje_no_baja_de_0_y_el_reloj_acaba_el_juego()
	{
		PuntosPotenciacion.Puntospotenciac = 0;
		Juego.Abrir("Gamepotencia");
		Juego.Jugar("wait 3.1");
		Juego.Arrastrar(GameObject.Find("Nivel1/Resultado3_2"), GameObject.Find("Nivel1/Linea3/Cuadro2"));
		Juego.Jugar("frames 2");
		// The wrong piece would subtract 5, but the score stays at 0.
		Assert.Equal("0", Texto("Marcador"));
		// Sixty-one seconds then end the game.
		Juego.Jugar("wait 61");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Juego.Visible("MenuPuntaje"));
	}

	static void Reventar(string burbuja) { Juego.Jugar("clickon Nivel" + Juego.Uno<CtrlBurbujas>().Nivel + "(Clone)/" + burbuja); }

	[Fact]
	public void J30_las_burbujas_correctas_pasan_de_nivel_y_una_errada_resta_40_y_reinicia()
	{
		Juego.Abrir("Burbujas");
		Juego.Jugar("frames 2");
		Reventar("Bien1");
		Assert.Equal("10", Texto("Marcador"));
		Assert.NotNull(GameObject.Find("Estallido(Clone)"));
		Reventar("Mal1");
		// A wrong bubble takes 40, from 10 to -30. After 1.1 s level 1 is rebuilt with Bien1 back
		// and one failure counted.
		Assert.Equal("-30", Texto("Marcador"));
		Assert.True(Juego.Visible("Equis"));
		Juego.Jugar("wait 1.1");
		Assert.NotNull(GameObject.Find("Nivel1(Clone)/Bien1"));
		Assert.Equal("1", Texto("Equises"));
		// Four right bubbles finish level 1. After 1.1 s, Nivel2(Clone) replaces it.
		for (int i = 1; i <= 4; i++) Reventar("Bien" + i);
		Juego.Jugar("frames 1");
		Assert.Equal(2, Juego.Uno<CtrlBurbujas>().Nivel);
		Juego.Jugar("wait 1.1");
		Assert.NotNull(GameObject.Find("Nivel2(Clone)"));
		Assert.Null(GameObject.Find("Nivel1(Clone)"));
		Assert.Equal("1", Texto("Chulos"));
	}

	[Fact]
	public void J30_cada_nivel_pide_su_cantidad_y_tras_el_10_sale_el_final()
	{
		Juego.Abrir("Burbujas");
		Juego.Jugar("frames 2");
		// Right bubbles per level. They sum to 39, and at 10 points each that makes the final 390.
		int[] cantidad = { 4, 3, 5, 4, 1, 4, 6, 3, 4, 5 };
		for (int n = 1; n <= 10; n++)
		{
			// All but the last bubble must leave the level unchanged, and the last one advances
			// it.
			for (int i = 1; i < cantidad[n - 1]; i++) Reventar("Bien" + i);
			Juego.Jugar("frames 1");
			Assert.Equal(n, Juego.Uno<CtrlBurbujas>().Nivel);
			Reventar("Bien" + cantidad[n - 1]);
			Juego.Jugar("wait 1.1");
		}
		Juego.Jugar("wait 1.1");
		Assert.True(Juego.Visible("MenuPuntaje"));
		Assert.Equal("390", Texto("Marcador"));
	}
}
