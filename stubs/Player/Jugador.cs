// Stand-in for the host's player: builds a scene from its stand-in, then runs typed commands (frames, clicks, drags, typing, the AR marker, state).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

namespace Player
{
	public static class Jugador
	{
		/// <summary>A fresh world at SCENE: the engine's clock, input and log start again.</summary>
		public static void Iniciar(string escena)
		{
			Engine.Reiniciar();
			if (Engine.Escenas.Count == 0) Escenas.Registrar();
			Engine.CargarEscena(escena);
		}

		public static void Comandos(string texto)
		{
			foreach (var l in texto.Split('\n')) if (!Comando(l)) return;
		}

		/// <summary>Runs one typed command; false when the run is over (quit, or the game quit).</summary>
		public static bool Comando(string linea)
		{
			try { return Ejecutar(linea); }
			catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
			{
				Engine.Log("error " + e.Message);
				return !Engine.Salio;
			}
		}

		static bool Ejecutar(string linea)
		{
			int h = linea.IndexOf('#');
			if (h >= 0) linea = linea.Substring(0, h);
			var p = linea.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (p.Length == 0) return !Engine.Salio;
			switch (p[0])
			{
				case "frames": Cuadros(int.Parse(p[1])); break;
				case "wait": Cuadros((int)Math.Round(F(p[1]) / Engine.PasoReal)); break;
				case "click": Clic(F(p[1]), F(p[2])); break;
				case "press": Input.Raton(F(p[1]), F(p[2]), true); Cuadros(1); break;
				case "move": Input.Raton(F(p[1]), F(p[2]), null); Cuadros(1); break;
				case "release": Input.Raton(F(p[1]), F(p[2]), false); Cuadros(1); break;
				case "clickon": { var q = Punto(linea.Trim().Substring(7).Trim()); Clic(q.x, q.y); break; }
				case "dragto":
					{
						Vector2 a = Punto(p[1]), b = Punto(p[2]);
						Input.Raton(a.x, a.y, true); Cuadros(1);
						for (int i = 1; i <= 5; i++) { Vector2 c = Vector2.Lerp(a, b, i / 5f); Input.Raton(c.x, c.y, null); Cuadros(1); }
						Input.Raton(b.x, b.y, false); Cuadros(1);
						break;
					}
				case "type": GUI.Teclear(linea.Trim().Substring(4).TrimStart()); Cuadros(1); break;
				case "marker": Vuforia.TrackableBehaviour.Marcador(p[1] == "on", p.Length > 2 ? F(p[2]) : 0); Cuadros(1); break;
				case "state": Engine.Salida.Write(Engine.Estado()); break;
				case "quit": return false;
				default: Engine.Log("error unknown command " + p[0]); break;
			}
			return !Engine.Salio;
		}

		static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

		public static void Cuadros(int n)
		{
			for (int i = 0; i < n && !Engine.Salio; i++) Engine.Cuadro();
		}

		static void Clic(float x, float y)
		{
			Input.Raton(x, y, true); Cuadros(1);
			Input.Raton(x, y, false); Cuadros(1);
		}

		/// <summary>The screen point (y up) of a named active object, or of an IMGUI control drawn with the style of that name
		/// (NAME@2 for the second one), as shown after one more frame.</summary>
		public static Vector2 Punto(string nombre)
		{
			Cuadros(1);
			var g = GameObject.Find(nombre);
			if (g != null)
			{
				var gt = g.GetComponent<GUITexture>();
				if (gt != null)
				{
					Rect r = gt.RectPantalla();
					return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
				}
				Vector3 centro = g.transform.position;
				var c2 = g.GetComponent<Collider2D>();
				var c3 = g.GetComponent<Collider>();
				if (c2 != null) centro = c2.bounds.center; else if (c3 != null) centro = c3.bounds.center;
				return Camera.main.WorldToScreenPoint(centro);
			}
			foreach (var b in GUI.botones)
				if (b.Key == nombre) return new Vector2(b.Value.x + b.Value.width / 2, Screen.height - (b.Value.y + b.Value.height / 2));
			throw new ArgumentException("nothing named " + nombre + " is shown");
		}
	}
}
