// Stand-in for Unity's Input, Screen and Camera, and for the mouse events Unity sends to the collider or GUITexture under the pointer.
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended }
	public enum ScreenOrientation { Portrait, LandscapeLeft }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static Vector3 raton;
		static Vector3 anterior;
		internal static readonly bool[] botones = new bool[3], bajo = new bool[3], subio = new bool[3];

		public static Vector3 mousePosition { get { return raton; } }
		public static bool GetMouseButtonUp(int b) { return subio[b]; }
		/// <summary>No keyboard here: the axes rest at 0.</summary>
		public static float GetAxis(string eje) { return 0; }

		/// <summary>The left button is also the one finger of a touch screen, as on the device.</summary>
		public static int touchCount { get { return botones[0] || subio[0] ? 1 : 0; } }
		/// <summary>
		/// The index is ignored and the one simulated touch is always returned, while Unity throws
		/// for an index outside the current touches.
		/// </summary>
		public static Touch GetTouch(int i)
		{
			return new Touch
			{
				position = raton, deltaPosition = raton - anterior,
				phase = bajo[0] ? TouchPhase.Began : subio[0] ? TouchPhase.Ended : raton != anterior ? TouchPhase.Moved : TouchPhase.Stationary
			};
		}
		public static Touch[] touches { get { return touchCount == 0 ? new Touch[0] : new[] { GetTouch(0) }; } }

		/// <summary>The player's hand: pointer position (y up from the bottom) and the left button.</summary>
		public static void Raton(float x, float y, bool? boton)
		{
			raton = new Vector3(x, y, 0);
			if (boton.HasValue && boton.Value != botones[0])
			{
				botones[0] = boton.Value;
				if (boton.Value) bajo[0] = true; else subio[0] = true;
			}
		}

		internal static void FinDeCuadro()
		{
			anterior = raton;
			for (int i = 0; i < 3; i++) bajo[i] = subio[i] = false;
		}
		internal static void Reiniciar() { FinDeCuadro(); botones[0] = false; }
	}

	public static class Screen
	{
		/// <summary>
		/// These are fixed, writable fields. Unity reports the real window size through read-only
		/// properties.
		/// </summary>
		public static int width = 1280, height = 720;
		public static ScreenOrientation orientation { get; set; }
		public static bool autorotateToLandscapeLeft { get; set; }
		public static bool autorotateToPortrait { get; set; }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public static Camera main { get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.tag == "MainCamera" && c.enabled); } }
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		/// <summary>
		/// The mapping always uses an orthographic projection and ignores the camera's rotation,
		/// while Unity also handles perspective cameras and rotated views.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * orthographicSize * aspect, c.y + (p.y / Screen.height * 2 - 1) * orthographicSize, c.z + p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(((p.x - c.x) / (orthographicSize * aspect) + 1) / 2 * Screen.width, ((p.y - c.y) / orthographicSize + 1) / 2 * Screen.height, p.z - c.z);
		}
		public Vector3 WorldToViewportPoint(Vector3 p) { Vector3 s = WorldToScreenPoint(p); return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z); }
	}

	/// <summary>OnMouseDown/Drag/Up/Enter/Over/Exit (and NGUI's OnClick), as Unity sends them: to the GUITexture under the
	/// pointer, to the nearest 3D collider and to the nearest 2D collider, each on its own.</summary>
	internal static class Raton
	{
		static readonly GameObject[] encima = new GameObject[3], presionado = new GameObject[3];

		internal static GameObject[] Objetivos(Vector3 pantalla)
		{
			var mejor = new GameObject[3];
			var cerca = new[] { float.MaxValue, float.MaxValue, float.MaxValue };
			Camera cam = Camera.main;
			Vector3 mundo = cam != null ? cam.ScreenToWorldPoint(pantalla) : Vector3.zero;
			foreach (var g in Engine.Activos())
			{
				var gt = g.GetComponent<GUITexture>();
				if (gt != null && gt.enabled && gt.RectPantalla().Contains(pantalla) && -g.transform.position.z < cerca[0]) { cerca[0] = -g.transform.position.z; mejor[0] = g; }
				if (cam == null) continue;
				foreach (var c in g.componentes)
				{
					int k;
					Bounds b;
					if (c is Collider && ((Collider)c).enabled) { k = 1; b = ((Collider)c).bounds; }
					else if (c is Collider2D && ((Collider2D)c).enabled) { k = 2; b = ((Collider2D)c).bounds; }
					else continue;
					if (b.Contains(mundo) && b.min.z < cerca[k]) { cerca[k] = b.min.z; mejor[k] = g; }
				}
			}
			return mejor;
		}

		static void Enviar(GameObject g, string m) { if (g != null && g.activeInHierarchy) g.SendMessage(m, null, SendMessageOptions.DontRequireReceiver); }

		internal static void Procesar()
		{
			var ahora = Objetivos(Input.raton);
			for (int k = 0; k < 3; k++)
			{
				if (ahora[k] != encima[k]) { Enviar(encima[k], "OnMouseExit"); Enviar(ahora[k], "OnMouseEnter"); encima[k] = ahora[k]; }
				Enviar(ahora[k], "OnMouseOver");
				if (Input.bajo[0]) { presionado[k] = ahora[k]; Enviar(presionado[k], "OnMouseDown"); }
				else if (Input.botones[0] && presionado[k] != null) Enviar(presionado[k], "OnMouseDrag");
				if (Input.subio[0] && presionado[k] != null)
				{
					var p = presionado[k];
					presionado[k] = null;
					Enviar(p, "OnMouseUp");
					if (ahora[k] == p) { Enviar(p, "OnMouseUpAsButton"); Enviar(p, "OnClick"); }
				}
			}
		}
	}
}
