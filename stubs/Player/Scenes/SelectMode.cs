// Stand-in for the SelectMode scene file: the mode screen's GUITextures and its controller.
using UnityEngine;

namespace Player
{
	public static partial class Escenas
	{
		[Escena("SelectMode")]
		static void SelectMode()
		{
			Camara();
			var prompt = Arte<Texture2D>("TextureTextSelectMode");
			Textura("Fondo", Arte<Texture2D>("fondo"));
			Textura("TextSelectMode", prompt);
			Textura("DialogSalir");
			var modo = Objeto("ControlSceneMode", 0, 0);
			modo.AddComponent<AudioSource>();
			Rellenar(modo.AddComponent<ControlSceneMode>()).TextureTextSelectMode = prompt;
		}
	}
}
