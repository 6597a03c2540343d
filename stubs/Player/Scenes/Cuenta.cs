// Stand-in for the Login, CompleteForm and ValidacionSesion scene files: their GUITextures and controllers.
using UnityEngine;

namespace Player
{
	public static partial class Escenas
	{
		[Escena("Login")]
		static void Login()
		{
			Camara();
			// This stub builds a Texture2D with no arguments; Unity's Texture2D needs a width and
			// height to construct.
			Textura("Fondo", Arte<Texture2D>("fondo"));
			Textura("DialogLogin");
			Textura("DialogCodigo");
			Script<LoginController>("LoginController").gameObject.AddComponent<AudioSource>();
		}

		[Escena("CompleteForm")]
		static void CompleteForm()
		{
			Camara();
			Textura("Fondo", Arte<Texture2D>("fondo"));
			Textura("DialogRegistro");
			Textura("RegistroExitoso");
			Script<CompleteForms>("CompleteForms").gameObject.AddComponent<AudioSource>();
		}

		[Escena("ValidacionSesion")]
		static void ValidacionSesion()
		{
			Camara();
			Textura("Fondo", Arte<Texture2D>("fondo"));
			Textura("DialogCodigo");
			Script<ValidacionSesion>("ValidacionSesion").gameObject.AddComponent<AudioSource>();
		}
	}
}
