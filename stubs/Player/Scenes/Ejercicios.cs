// Stand-in for the quiz app's scene files (Menu, MenuE1, E1P1..E1P6, E2P1, E3P1, RAE2, SolutionE3): their GUITextures, the AR marker with its models, the coloured answer objects, and the controllers.
using UnityEngine;
using Vuforia;

namespace Player
{
	public static partial class Escenas
	{
		static GUIStyle[] EstilosRotacion() { return Estilos("Left", "Reset", "Right", "Up", "Down"); }

		[Escena("Menu")]
		static void Menu()
		{
			Camara();
			Fondo("fondo", Arte<Texture2D>("fondo"));
			Fondo("Loading");
			ConAudio<ControlSceneMenu>("ControlSceneMenu");
			for (int tipo = 1; tipo <= 3; tipo++)
			{
				var g = Textura("Ejercicio" + tipo, Arte<Texture2D>("Ejercicio" + tipo));
				g.gameObject.AddComponent<AudioSource>();
				Rellenar(g.gameObject.AddComponent<ajustar1>()).tipoGuiTexture = tipo;
			}
		}

		[Escena("MenuE1")]
		static void MenuE1()
		{
			Camara();
			Fondo("fondo");
			Fondo("Loading");
			for (int i = 1; i <= 6; i++) Textura("c" + i);
			var botones = ConAudio<CustomButtons>("CustomButtons", "TextureBackgrounds", 3);
			botones.StyleEnabled = Estilos("Nivel1", "Nivel2", "Nivel3", "Nivel4", "Nivel5", "Nivel6");
		}

		/// <summary>The marker (a Vuforia trackable with its handler) holding the models A..D.</summary>
		static GameObject Marcador(int modelos, string prefijo)
		{
			var marcador = Objeto("Marker", 0, 2);
			// In this stub, TrackableBehaviour is added to the marker directly; in Vuforia it is
			// abstract, so a marker carries a concrete subclass instead.
			marcador.AddComponent<TrackableBehaviour>();
			marcador.AddComponent<SeguimientoMarcador>();
			for (int i = 0; i < modelos; i++) Objeto(prefijo == null ? ((char)('A' + i)).ToString() : prefijo + (i + 1), 0, 2, marcador).AddComponent<MeshRenderer>();
			return marcador;
		}

		[Escena("E1P1"), Escena("E1P2"), Escena("E1P3"), Escena("E1P4"), Escena("E1P5"), Escena("E1P6")]
		static void E1()
		{
			Camara();
			foreach (var n in new[] { "SelectFigure", "figura", "Instructions", "CapaTiempo", "Resultado" }) Textura(n);
			Fondo("Fondo");
			var marcador = Marcador(4, null);
			var control = ConAudio<ControlScene1>("ControlScene1", "TextureInstructions", 2);
			control.StylesButtonsRotation = EstilosRotacion();
			control.StylesPreviousNext = Estilos("Previous", "Next");
			control.StylesOptionGameOverSiNo = Estilos("Si", "No");
			control.marker = marcador;
			control.objects = new GameObject[4];
			for (int i = 0; i < 4; i++) control.objects[i] = marcador.transform.GetChild(i).gameObject;
			// The four coloured answer objects; "a" is the right one.
			for (int i = 0; i < 4; i++)
			{
				var g = Objeto(((char)('a' + i)).ToString(), -6 + 4 * i, -2);
				g.AddComponent<MeshRenderer>();
				g.AddComponent<BoxCollider>().size = new Vector3(2, 2, 1);
				g.AddComponent<AudioSource>();
				Rellenar(g.AddComponent<cambiarcolor>());
				control.OriginalObjectsColor[i] = g;
			}
		}

		[Escena("E2P1")]
		static void E2P1()
		{
			Camara();
			foreach (var n in new[] { "Resultado", "CapaTiempo", "Instructions" }) Textura(n);
			Fondo("fondo");
			var control = ConAudio<ControlScene2>("ControlScene2", "TextureInstructions", 2);
			control.botonespack1 = Estilos("Tecla1", "Tecla4", "Tecla7");
			control.botonespack2 = Estilos("Tecla2", "Tecla5", "Tecla8");
			control.botonespack3 = Estilos("Tecla3", "Tecla6", "Tecla9");
			control.botonespack4 = Estilos("Tecla0", "TeclaOK", "TeclaBorrar");
			control.StylesPreviousNext = Estilos("Previous", "Next");
		}

		[Escena("E3P1")]
		static void E3P1()
		{
			Camara();
			foreach (var n in new[] { "Resultado", "SelectOption", "CapaTiempo", "Instructions" }) Textura(n);
			Fondo("fondo");
			var control = ConAudio<ControlScene3>("ControlScene3", "StyleOptionFrente", 6, "StyleOptionLado", 6, "TextureActiveFrente", 6,
				"TextureActiveLado", 6, "TextureInstructions", 2, "TextureQuestion", 8);
			control.StylesPreviousNext = Estilos("Previous", "Next");
			control.StylesOptionGameOverSiNo = Estilos("Si", "No");
			foreach (var estilos in new[] { control.StyleOptionFrente, control.StyleOptionLado, control.StyleOptionArriba })
				foreach (var e in estilos) e.normal.background = Arte<Texture2D>(e.name + "Normal");
		}

		[Escena("RAE2")]
		static void RAE2()
		{
			Camara();
			foreach (var n in new[] { "Instructions", "TextAnswer", "FiguresQuestions" }) Textura(n);
			Fondo("fondo");
			var marcador = Marcador(6, "Modelo");
			var control = ConAudio<RAE2>("RAE2", "TextureInstructions", 2, "TextureTextAnswers", 6, "TexturesFigures", 6);
			control.StylesButtonsRotation = EstilosRotacion();
			control.StylesPreviousNext = Estilos("Previous", "Next");
			for (int i = 0; i < 6; i++) control.objects[i] = marcador.transform.GetChild(i).gameObject;
		}

		[Escena("SolutionE3")]
		static void SolutionE3()
		{
			Camara();
			foreach (var n in new[] { "Instructions", "Modes" }) Textura(n);
			Fondo("fondo");
			var marcador = Marcador(6, "Vista");
			var control = ConAudio<RAE3>("RAE3", "objects", 6, "StyleOptionArribaIncorrect", 6, "StyleOptionLadoIncorrect", 6,
				"StyleOptionFrenteIncorrect", 6, "StyleOptionArriba", 6, "StyleOptionLado", 6, "TextureInstructions", 2, "TextureActiveFrente", 6,
				"TextureActiveLado", 6, "TextureActiveArriba", 6, "TextureActiveFrenteIncorrect", 6, "TextureActiveLadoIncorrect", 6);
			control.StylesButtonsRotation = EstilosRotacion();
			control.StylesPreviousNext = Estilos("Previous", "Next");
			control.StyleButtonChangeOption = Estilos("VerCorrecta", "VerIncorrecta");
			for (int i = 0; i < 6; i++)
			{
				control.objects[i] = marcador.transform.GetChild(i).gameObject;
				control.Models[i] = Objeto("Modelo" + (i + 1), 0, 2, control.objects[i]);
			}
		}
	}
}
