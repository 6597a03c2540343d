// Stand-in for Unity's immediate-mode GUI: OnGUI passes, buttons on release, text fields with focus, drawn labels recorded for `state`.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
	public enum EventType { MouseDown, MouseUp, MouseDrag, KeyDown, KeyUp, Repaint = 7, Layout = 8 }

	public class Event
	{
		public EventType type;
		public Vector2 mousePosition;
		public int button;
		public static Event current { get; internal set; }
		public void Use() { }
	}

	public class RectOffset
	{
		public int left, right, top, bottom;
		public RectOffset() { }
		public RectOffset(int l, int r, int t, int b) { left = l; right = r; top = t; bottom = b; }
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor = Color.black;
	}

	public class GUIStyle
	{
		public string name = "";
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState(), focused = new GUIStyleState(),
			onNormal = new GUIStyleState(), onHover = new GUIStyleState(), onActive = new GUIStyleState(), onFocused = new GUIStyleState();
		public Font font;
		public int fontSize;
		public FontStyle fontStyle;
		public TextAnchor alignment;
		public float fixedWidth, fixedHeight;
		public bool wordWrap, richText, stretchWidth, stretchHeight;
		public RectOffset border = new RectOffset(), margin = new RectOffset(), padding = new RectOffset(), overflow = new RectOffset();
		public Vector2 contentOffset;
		public GUIStyle() { }
		public GUIStyle(GUIStyle otro)
		{
			if (otro == null) return;
			name = otro.name; normal = otro.normal; hover = otro.hover; active = otro.active; focused = otro.focused;
			font = otro.font; fontSize = otro.fontSize; fontStyle = otro.fontStyle; alignment = otro.alignment;
			fixedWidth = otro.fixedWidth; fixedHeight = otro.fixedHeight; wordWrap = otro.wordWrap;
		}
		public static GUIStyle none { get { return new GUIStyle(); } }
		public static implicit operator GUIStyle(string nombre) { return new GUIStyle { name = nombre }; }
	}

	public class GUIContent
	{
		public string text = "";
		public Texture image;
		public string tooltip = "";
		public GUIContent() { }
		public GUIContent(string t) { text = t; }
		public GUIContent(Texture i) { image = i; }
		public GUIContent(string t, Texture i) { text = t; image = i; }
		public static GUIContent none { get { return new GUIContent(); } }
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle(), button = new GUIStyle(), box = new GUIStyle(), textField = new GUIStyle(), toggle = new GUIStyle();
		public Font font;
	}

	public static class GUI
	{
		public static bool enabled = true;
		public static int depth;
		public static Color color = Color.white, backgroundColor = Color.white, contentColor = Color.white;
		public static GUISkin skin = new GUISkin();
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static bool changed;

		internal static readonly List<string> dibujado = new List<string>();
		/// <summary>The buttons drawn this frame, by style name, in GUI coordinates (y down).</summary>
		public static readonly List<KeyValuePair<string, Rect>> botones = new List<KeyValuePair<string, Rect>>();
		static Vector2 presion;
		static int campo, foco = -1;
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
			if (Input.bajo[0]) { presion = pos; Pasada(scripts, EventType.MouseDown, pos); }
			if (Input.subio[0]) Pasada(scripts, EventType.MouseUp, pos);
			tecleado = null;
		}

		static Vector2 Puntero() { return new Vector2(Input.raton.x, Screen.height - Input.raton.y); }

		static void Pasada(List<MonoBehaviour> scripts, EventType tipo, Vector2 pos)
		{
			Event.current = new Event { type = tipo, mousePosition = pos };
			campo = 0;
			bool sinFoco = tipo == EventType.MouseDown;
			int focoAntes = foco;
			if (sinFoco) foco = -1;
			foreach (var s in scripts)
			{
				if (s.destruido || !s.enabled || !s.gameObject.activeInHierarchy) continue;
				enabled = true; color = Color.white; matrix = Matrix4x4.identity;
				desplazamientos.Clear(); origen = Vector2.zero;
				Engine.Mensaje(s, "OnGUI", null, false);
			}
			if (sinFoco && foco == -1 && focoAntes != -1 && campo == 0) foco = focoAntes;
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

		public static bool Button(Rect r, string texto) { return Button(r, new GUIContent(texto), skin.button); }
		public static bool Button(Rect r, string texto, GUIStyle s) { return Button(r, new GUIContent(texto), s); }
		public static bool Button(Rect r, Texture t) { return Button(r, new GUIContent(t), skin.button); }
		public static bool Button(Rect r, Texture t, GUIStyle s) { return Button(r, new GUIContent(t), s); }
		public static bool Button(Rect r, GUIContent c) { return Button(r, c, skin.button); }
		public static bool Button(Rect r, GUIContent c, GUIStyle s)
		{
			if (!string.IsNullOrEmpty(c.text)) Anotar("button \"" + c.text + "\"");
			Boton(r, s);
			return enabled && Event.current != null && Event.current.type == EventType.MouseUp && Dentro(r, presion) && Dentro(r, Event.current.mousePosition);
		}
		public static bool RepeatButton(Rect r, string texto, GUIStyle s)
		{
			Boton(r, s);
			return enabled && Pintando && Input.botones[0] && Dentro(r, presion) && Dentro(r, Event.current.mousePosition);
		}
		public static bool RepeatButton(Rect r, GUIContent c, GUIStyle s) { return RepeatButton(r, c.text, s); }

		public static void Label(Rect r, string texto) { Anotar("label \"" + texto + "\""); }
		public static void Label(Rect r, string texto, GUIStyle s) { Anotar("label \"" + texto + "\""); }
		public static void Label(Rect r, Texture t) { Anotar("label texture=" + Nombre(t)); }
		public static void Label(Rect r, Texture t, GUIStyle s) { Anotar("label texture=" + Nombre(t)); }
		public static void Label(Rect r, GUIContent c) { Label(r, c, skin.label); }
		public static void Label(Rect r, GUIContent c, GUIStyle s) { Anotar(c.image != null ? "label texture=" + Nombre(c.image) : "label \"" + c.text + "\""); }
		public static void Box(Rect r, string texto) { Anotar("box \"" + texto + "\""); }
		public static void Box(Rect r, string texto, GUIStyle s) { Anotar("box \"" + texto + "\""); }
		public static void Box(Rect r, Texture t) { Anotar("box texture=" + Nombre(t)); }
		public static void DrawTexture(Rect r, Texture t) { Anotar("texture " + Nombre(t)); }
		public static void DrawTexture(Rect r, Texture t, ScaleMode m) { Anotar("texture " + Nombre(t)); }
		public static void DrawTexture(Rect r, Texture t, ScaleMode m, bool alfa) { Anotar("texture " + Nombre(t)); }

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
				changed = true;
			}
			return texto;
		}
		public static string TextField(Rect r, string texto) { return Campo(r, texto, -1); }
		public static string TextField(Rect r, string texto, int max) { return Campo(r, texto, max); }
		public static string TextField(Rect r, string texto, GUIStyle s) { return Campo(r, texto, -1, s); }
		public static string TextField(Rect r, string texto, int max, GUIStyle s) { return Campo(r, texto, max, s); }
		public static string PasswordField(Rect r, string texto, char mascara) { return Campo(r, texto, -1); }
		public static string PasswordField(Rect r, string texto, char mascara, int max) { return Campo(r, texto, max); }
		public static string PasswordField(Rect r, string texto, char mascara, GUIStyle s) { return Campo(r, texto, -1, s); }
		public static string PasswordField(Rect r, string texto, char mascara, int max, GUIStyle s) { return Campo(r, texto, max, s); }

		public static Vector2 BeginScrollView(Rect posicion, Vector2 scroll, Rect vista)
		{
			desplazamientos.Push(origen);
			origen = new Vector2(origen.x + posicion.x - scroll.x, origen.y + posicion.y - scroll.y);
			return scroll;
		}
		public static Vector2 BeginScrollView(Rect posicion, Vector2 scroll, Rect vista, bool horizontal, bool vertical) { return BeginScrollView(posicion, scroll, vista); }
		public static void EndScrollView() { origen = desplazamientos.Count > 0 ? desplazamientos.Pop() : Vector2.zero; }
		public static void BeginGroup(Rect r) { desplazamientos.Push(origen); origen = new Vector2(origen.x + r.x, origen.y + r.y); }
		public static void EndGroup() { EndScrollView(); }
	}

	public struct Matrix4x4
	{
		public static Matrix4x4 identity { get { return new Matrix4x4(); } }
		public static Matrix4x4 TRS(Vector3 p, Quaternion q, Vector3 s) { return new Matrix4x4(); }
	}
}
