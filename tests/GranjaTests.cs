/*
 * Checks the farm scene's level banner and score display. The tests set the static level index and
 * score, then open the scene. The index is zero-based in what the banner shows: 2 shows Nivel3, 9
 * shows Nivel10, and 10 shows JuegoTerminado with no banner. Each test puts activarnivel back to
 * 0, so later tests start at the first level.
 */
using UnityEngine;
using Xunit;

public class GranjaTests
{
	[Fact]
	public void J23_el_banner_muestra_el_nivel_y_se_oculta_a_los_4_s_y_los_puntos_siguen_IncrementarPuntos()
	{
		CtrlGeneralGranja.activarnivel = 2;
		ControlPuntuacion.puntuacion = 0;
		Juego.Abrir("Gamegranja");
		Juego.Jugar("frames 2");
		var banner = Juego.Uno<AnimacionNivelGranja>();
		Assert.Contains("  Nivel3\n", Juego.Estado());
		Assert.Contains("  InicioNivel\n", Juego.Estado());
		// The banner and InicioNivel are expected to be gone after 4 s.
		Juego.Jugar("wait 4");
		Assert.DoesNotContain("Nivel3", Juego.Estado());
		Assert.DoesNotContain("InicioNivel", Juego.Estado());
		// The next level shows its banner for 4 s too.
		CtrlGeneralGranja.activarnivel = 3;
		// Reactivating the banner's object shows it again for the new index: still there at 3 s,
		// gone by 4.1 s.
		banner.gameObject.SetActive(true);
		Juego.Jugar("wait 3");
		Assert.Contains("  InicioNivel\n", Juego.Estado());
		Juego.Jugar("wait 1.1");
		Assert.DoesNotContain("InicioNivel", Juego.Estado());

		// Posting IncrementarPuntos with 10 must update both Marcador and Marcador2 at once.
		NotificationCenter.DefaultCenter().PostNotification(Juego.Uno<ControlPuntuacion>(), "IncrementarPuntos", 10);
		Assert.Contains("Marcador text=\"10\"", Juego.Estado());
		Assert.Contains("Marcador2 text=\"10\"", Juego.Estado());
		CtrlGeneralGranja.activarnivel = 0;
	}

	[Fact]
	public void J23_pasado_el_nivel_10_se_muestra_el_fin_del_juego()
	{
		CtrlGeneralGranja.activarnivel = 10;
		Juego.Abrir("Gamegranja");
		Juego.Jugar("frames 2");
		Assert.False(Juego.Visible("AnimacionNivelGranja"));
		Assert.True(Juego.Visible("JuegoTerminado"));
		CtrlGeneralGranja.activarnivel = 9;
		Juego.Abrir("Gamegranja");
		Juego.Jugar("frames 2");
		Assert.True(Juego.Visible("AnimacionNivelGranja/Nivel10"));
		Assert.True(Juego.Visible("AnimacionNivelGranja/InicioNivel"));
		CtrlGeneralGranja.activarnivel = 0;
	}
}
