// Stand-in for the Gamegranja scene file: the farm's level banner (its 12 panels as children) and the two score texts, and the HUD.
using UnityEngine;

namespace Player
{
	public static partial class Escenas
	{
		[Escena("Gamegranja")]
		static void Gamegranja()
		{
			Camara();
			var banner = Script<AnimacionNivelGranja>("AnimacionNivelGranja");
			banner.Niveles = new GameObject[12];
			for (int i = 0; i < 12; i++)
			{
				// The level banners and the intro hide with the banner object; the end screen stays.
				banner.Niveles[i] = Objeto(i == 10 ? "InicioNivel" : i == 11 ? "JuegoTerminado" : "Nivel" + (i + 1), 0, 0, i == 11 ? null : banner.gameObject);
				banner.Niveles[i].SetActive(false);
			}
			var puntos = Script<ControlPuntuacion>("ControlPuntuacion");
			puntos.marcador = Objeto("Marcador", -6, 4).AddComponent<TextMesh>();
			puntos.marcador2 = Objeto("Marcador2", 6, 4).AddComponent<TextMesh>();
			Hud("Gamegranja");
		}
	}
}
