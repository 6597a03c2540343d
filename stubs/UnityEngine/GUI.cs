// Stand-in for Unity's immediate-mode GUI: OnGUI passes, buttons on release, text fields with focus, drawn labels recorded for `state`.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	/// <summary>
	/// Only three event types exist here, so OnGUI never sees the keyboard, drag, scroll-wheel or
	/// layout events that Unity's EventType also has.
	/// </summary>
	public enum EventType { MouseDown, MouseUp, Repaint = 7 }

	public class Event
	{
		public EventType type;
		public Vector2 mousePosition;
		public static Event current { get; internal set; }
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor = new Color(0, 0, 0);
	}

	public class GUIStyle
	{
		public string name = "";
		public GUIStyleState normal = new GUIStyleState();
		public Font font;
		public int fontSize;
		public TextAnchor alignment;
		public float fixedWidth;
	}

	public class GUIContent
	{
		public string text = "";
		public GUIContent(string t) { text = t; }
	}

	public static class GUI
	{
		public static bool enabled = true;

		internal static readonly List<string> dibujado = new List<string>();
		/// <summary>The buttons drawn this frame, by style name, in GUI coordinates (y down).</summary>
		public static readonly List<KeyValuePair<string, Rect>> botones = new List<KeyValuePair<string, Rect>>();
		static Vector2 presion;
		static int campo, foco = -1, control, activo = -1;
		static string tecleado;
		static readonly Stack<Vector2> desplazamientos = new Stack<Vector2>();
		static Vector2 origen;

		/// <summary>Characters typed into the focused text field on the next pass.</summary>
		public static void Teclear(string texto) { tecleado = (tecleado ?? "") + texto; }

		internal static void Reiniciar() { dibujado.Clear(); botones.Clear(); foco = -1; tecleado = null; }

		internal static void Pasadas(List<MonoBehaviour> scripts)
		{
			dibujado.Clear();
			botones.Clear();
			Vector2 pos = Puntero();
			Pasada(scripts, EventType.Repaint, pos);
			if (Input.bajo[0]) { presion = pos; activo = -1; Pasada(scripts, EventType.MouseDown, pos); }
			if (Input.subio[0]) Pasada(scripts, EventType.MouseUp, pos);
			tecleado = null;
		}

		static Vector2 Puntero() { return new Vector2(Input.raton.x, Screen.height - Input.raton.y); }

		static void Pasada(List<MonoBehaviour> scripts, EventType tipo, Vector2 pos)
		{
			Event.current = new Event { type = tipo, mousePosition = pos };
			campo = control = 0;
			if (tipo == EventType.MouseDown) foco = -1;
			foreach (var s in scripts)
			{
				if (s.destruido || !s.enabled || !s.gameObject.activeInHierarchy) continue;
				enabled = true;
				desplazamientos.Clear(); origen = Vector2.zero;
				Engine.Mensaje(s, "OnGUI", null, false);
			}
		}

		static bool Dentro(Rect r, Vector2 p) { return new Rect(r.x + origen.x, r.y + origen.y, r.width, r.height).Contains(p); }
		static bool Pintando { get { return Event.current != null && Event.current.type == EventType.Repaint; } }
		static void Anotar(string que) { if (Pintando) dibujado.Add(que); }
		static void Boton(Rect r, GUIStyle s)
		{
			if (!Pintando || s == null || string.IsNullOrEmpty(s.name)) return;
			int n = botones.Count(b => b.Key == s.name || b.Key.StartsWith(s.name + "@"));
			botones.Add(new KeyValuePair<string, Rect>(n == 0 ? s.name : s.name + "@" + (n + 1), new Rect(r.x + origen.x, r.y + origen.y, r.width, r.height)));
		}
		static string Nombre(Texture t) { return t == null ? "none" : t.name; }
		/// <summary>A button's id in this pass; the first enabled one under the press takes it, and only that one answers.</summary>
		static bool Tomado(Rect r)
		{
			int id = control++;
			if (enabled && Event.current != null && Event.current.type == EventType.MouseDown && activo < 0 && Dentro(r, presion)) activo = id;
			return id == activo;
		}

		public static bool Button(Rect r, string texto) { return Button(r, new GUIContent(texto), null); }
		public static bool Button(Rect r, string texto, GUIStyle s) { return Button(r, new GUIContent(texto), s); }
		public static bool Button(Rect r, GUIContent c, GUIStyle s)
		{
			if (!string.IsNullOrEmpty(c.text)) Anotar("button \"" + c.text + "\"");
			Boton(r, s);
			return Tomado(r) && enabled && Event.current.type == EventType.MouseUp && Dentro(r, Event.current.mousePosition);
		}
		public static bool RepeatButton(Rect r, string texto, GUIStyle s)
		{
			Boton(r, s);
			return Tomado(r) && enabled && Pintando && Input.botones[0] && Dentro(r, Event.current.mousePosition);
		}

		/// <summary>
		/// Label, Box and DrawTexture draw nothing, unlike Unity. They only add a line to dibujado,
		/// and only on the repaint pass.
		/// </summary>
		public static void Label(Rect r, string texto, GUIStyle s) { Anotar("label \"" + texto + "\""); }
		public static void Box(Rect r, string texto, GUIStyle s) { Anotar("box \"" + texto + "\""); }
		public static void DrawTexture(Rect r, Texture t) { Anotar("texture " + Nombre(t)); }

		static string Campo(Rect r, string texto, int max, GUIStyle s = null)
		{
			Boton(r, s);
			int id = campo++;
			texto = texto ?? "";
			if (!enabled) return texto;
			if (Event.current.type == EventType.MouseDown && Dentro(r, Event.current.mousePosition)) foco = id;
			if (Pintando && foco == id && tecleado != null)
			{
				texto += tecleado;
				if (max >= 0 && texto.Length > max) texto = texto.Substring(0, max);
				tecleado = null;
			}
			return texto;
		}
		public static string TextField(Rect r, string texto, int max, GUIStyle s) { return Campo(r, texto, max, s); }
		/// <summary>
		/// The mask character is ignored, so this acts as a plain TextField, whereas Unity shows
		/// the mask character in place of each typed character.
		/// </summary>
		public static string PasswordField(Rect r, string texto, char mascara, int max, GUIStyle s) { return Campo(r, texto, max, s); }

		public static Vector2 BeginScrollView(Rect posicion, Vector2 scroll, Rect vista)
		{
			desplazamientos.Push(origen);
			origen = new Vector2(origen.x + posicion.x - scroll.x, origen.y + posicion.y - scroll.y);
			// The scroll position comes back unchanged because the stub never lets the user drag
			// or wheel the view as Unity does. The overload below also ignores its horizontal and
			// vertical flags.
			return scroll;
		}
		public static Vector2 BeginScrollView(Rect posicion, Vector2 scroll, Rect vista, bool horizontal, bool vertical) { return BeginScrollView(posicion, scroll, vista); }
		public static void EndScrollView() { origen = desplazamientos.Count > 0 ? desplazamientos.Pop() : Vector2.zero; }
	}
}
