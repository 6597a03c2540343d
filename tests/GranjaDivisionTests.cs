/*
 * Plays the sheep-division farm scene. Nuevo resets the score and lives, opens the scene and waits
 * 3.1 s before play. Nivel drags sheep i of a level's group onto pen i of that level's pen set.
 * The tests then check the score text, which group and pen set are active, and the end menus.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GranjaDivisionTests
{
	static void Nuevo()
	{
		PuntajeZENRATIA.puntuacion = 0;
		vidas.vida = 3;
		Juego.Abrir("granjadivisiongame");
		Juego.Jugar("wait 3.1");
	}

	static void Nivel(int n, int ovejas)
	{
		// Level 1's group is plain "player" and later groups add the number. For example, n = 3
		// drags from player3 onto corrales3.
		string grupo = n == 1 ? "player" : "player" + n;
		for (int i = 1; i <= ovejas; i++)
			Juego.Arrastrar(GameObject.Find(grupo + "/Oveja" + i), GameObject.Find("corrales" + n + "/Corral" + i));
	}

	static string Marcador() { return GameObject.Find("Marcador").GetComponent<TextMesh>().text; }

	[Fact]
	public void J22_una_oveja_en_su_corral_suma_1_y_trae_el_nivel_2()
	{
		Nuevo();
		Assert.False(Juego.Visible("next_level"));
		Assert.True(Juego.Visible("corrales1"));
		Nivel(1, 1);
		Juego.Jugar("frames 1");
		Assert.Equal("1", Marcador());
		Assert.False(Juego.Visible("player"));
		Assert.True(Juego.Visible("player2"));
		Assert.True(Juego.Visible("next_level/Numero2"));
		Assert.True(Juego.Registro("sound correcto"));
		// After 3.1 s the next-level banner is gone and pen set 2 is active.
		Juego.Jugar("wait 3.1");
		Assert.False(Juego.Visible("next_level"));
		Assert.True(Juego.Visible("corrales2"));
	}

	[Fact]
	public void J22_el_tiempo_acaba_el_juego_por_las_vidas_y_volver_a_jugar_empieza_de_nuevo()
	{
		Nuevo();
		// At 89 s the third heart still shows. Three more seconds are expected to end the game and
		// stop time.
		Juego.Jugar("wait 89");
		Assert.True(Juego.Visible("Corazon3"));
		Juego.Jugar("wait 3");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Juego.Visible("MenuGameOver"));
		Assert.False(Juego.Visible("Corazon1"));
		// Volver a jugar reloads the scene, which brings back time scale 1 and the first heart.
		Juego.Jugar("clickon Volver a jugar\nframes 2");
		Assert.Equal(2, Engine.Registro.Count(l => l == "load granjadivisiongame"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Juego.Visible("Corazon1"));
		Assert.False(Juego.Visible("MenuGameOver"));
	}

	[Fact]
	public void J22_los_niveles_cambian_en_1_3_7_13_19_29_41_53_65_y_77_da_el_menu_final()
	{
		Nuevo();
		// Sheep per level, one point each, so the running score goes 1, 3, 7, 13, 19, 29, 41, 53,
		// 65, 77.
		int[] ovejas = { 1, 2, 4, 6, 6, 10, 12, 12, 12, 12 };
		for (int n = 1; n <= 10; n++)
		{
			Nivel(n, ovejas[n - 1]);
			Juego.Jugar("frames 1");
			if (n < 10) Assert.True(Juego.Visible("player" + (n + 1)));
			// The 3.1 s wait lets the next level's banner pass before its group is dragged.
			Juego.Jugar("wait 3.1");
		}
		Assert.Equal("77", Marcador());
		Assert.True(Juego.Visible("tiempo6") == false);
		Juego.Jugar("wait 2");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Juego.Visible("MenuPuntaje"));
	}
}
