// Stand-in for Unity's built-in components and assets: plain data holders (renderers, texts, GUITexture, audio, animator) and placeholder art.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width = 64, height = 64;
		public Texture() { }
		public Texture(string nombre) { name = nombre; }
	}
	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int w, int h) { width = w; height = h; }
	}
	public class Font : Object { }
	public class Shader : Object { public static Shader Find(string n) { return new Shader { name = n }; } }
	public class AudioClip : Object { public float length = 1; }
	public class AnimationClip : Object { public float length = 1; }
	public class RuntimeAnimatorController : Object { }
	public class PhysicsMaterial2D : Object { }
	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Shader shader;
		public Material() { }
		public Material(Material m) { color = m.color; mainTexture = m.mainTexture; shader = m.shader; name = m.name; }
		public Material(Shader s) { shader = s; }
	}
	public class Sprite : Object
	{
		public Texture2D texture;
		public Rect rect = new Rect(0, 0, 100, 100);
		public Bounds bounds = new Bounds(Vector3.zero, Vector3.one);
		public static Sprite Create(Texture2D t, Rect r, Vector2 pivote) { return new Sprite { texture = t, rect = r, name = t != null ? t.name : "" }; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material(), sharedMaterial;
		public Material[] materials = new Material[0];
		public int sortingOrder;
		public string sortingLayerName = "Default";
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
		public virtual Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}
	public class MeshRenderer : Renderer { }
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
		public override Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				Vector3 t = sprite != null ? sprite.bounds.size : Vector3.one;
				return new Bounds(transform.position, new Vector3(Mathf.Abs(t.x * s.x), Mathf.Abs(t.y * s.y), 0));
			}
		}
	}
	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		/// <summary>The screen rect (y up): pixelInset moved by the viewport position of the object.</summary>
		public Rect RectPantalla()
		{
			Vector3 p = transform.position;
			return new Rect(pixelInset.x + p.x * Screen.width, pixelInset.y + p.y * Screen.height, pixelInset.width, pixelInset.height);
		}
		public bool HitTest(Vector3 pantalla) { return RectPantalla().Contains(pantalla); }
	}
	public class GUIText : Behaviour
	{
		public string text = "";
		public Font font;
		public int fontSize;
		public FontStyle fontStyle;
		public TextAnchor anchor;
		public TextAlignment alignment;
		public Color color = Color.white;
		public Material material = new Material();
		public Vector2 pixelOffset;
	}
	public enum TextAlignment { Left, Center, Right }
	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
		public int fontSize;
		public float characterSize = 1;
		public Font font;
		public TextAnchor anchor;
		public TextAlignment alignment;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		public bool mute, loop, playOnAwake = true;
		float hasta = -1;
		public bool isPlaying { get { return hasta >= 0 && (loop || Time.time < hasta); } }
		public void Play() { Sonar(clip); hasta = Time.time + (clip != null ? clip.length : 0); }
		public void Play(ulong retraso) { Play(); }
		public void Stop() { hasta = -1; }
		public void Pause() { hasta = -1; }
		public void PlayOneShot(AudioClip c) { Sonar(c); }
		public void PlayOneShot(AudioClip c, float v) { Sonar(c); }
		static void Sonar(AudioClip c) { Engine.Log("sound " + (c != null ? c.name : "none")); }
		public static void PlayClipAtPoint(AudioClip c, Vector3 p) { Sonar(c); }
	}
	public class AudioListener : Behaviour
	{
		public static float volume = 1;
		public static bool pause;
	}

	public struct AnimatorStateInfo
	{
		internal string nombre;
		public float normalizedTime, length;
		public bool IsName(string n) { return nombre == n || (nombre != null && nombre.EndsWith("." + n)); }
	}

	/// <summary>Parameters are plain values; a change is logged. The events a missing clip would fire are declared by the scene stand-in.</summary>
	public class Animator : Behaviour
	{
		public float speed = 1;
		public RuntimeAnimatorController runtimeAnimatorController;
		public bool applyRootMotion;
		readonly Dictionary<string, object> parametros = new Dictionary<string, object>();
		string estado = "";
		public List<EventoDeAnimacion> eventos = new List<EventoDeAnimacion>();

		public class EventoDeAnimacion
		{
			public string cuando;
			public GameObject objeto;
			public string metodo;
			public float retraso;
			public object valor;
		}
		internal static readonly List<KeyValuePair<float, EventoDeAnimacion>> eventosPendientes = new List<KeyValuePair<float, EventoDeAnimacion>>();

		/// <summary>Declares an animation event: when "PARAM" (or "PARAM=VALUE") is set, or on "enable" (the clip that plays
		/// when the object turns on), METHOD is sent to OBJECT (this one if null) after DELAY s, with the event's VALUE.</summary>
		public void Evento(string cuando, string metodo, float retraso, GameObject objeto = null, object valor = null)
		{
			eventos.Add(new EventoDeAnimacion { cuando = cuando, metodo = metodo, retraso = retraso, objeto = objeto ?? gameObject, valor = valor });
		}

		[System.NonSerialized] List<KeyValuePair<string, System.Action>> efectos = new List<KeyValuePair<string, System.Action>>();

		/// <summary>What a missing clip does to the scene (shows, hides, moves an object) when "PARAM=VALUE" is set.</summary>
		public void Efecto(string cuando, System.Action efecto) { efectos.Add(new KeyValuePair<string, System.Action>(cuando, efecto)); }

		internal void Activado()
		{
			foreach (var e in eventos)
				if (e.cuando == "enable") eventosPendientes.Add(new KeyValuePair<float, EventoDeAnimacion>(Time.time + e.retraso, e));
		}

		void Cambio(string nombre, object valor)
		{
			object antes;
			if (valor != null && parametros.TryGetValue(nombre, out antes) && valor.Equals(antes)) return;
			parametros[nombre] = valor;
			string v = valor is bool ? ((bool)valor ? "true" : "false") : valor == null ? "trigger" : System.Convert.ToString(valor, System.Globalization.CultureInfo.InvariantCulture);
			Engine.Log("anim " + gameObject.name + " " + nombre + "=" + v);
			if (efectos != null)
				foreach (var e in efectos.ToList()) if (e.Key == nombre + "=" + v) e.Value();
			foreach (var e in eventos)
				if ((e.cuando == nombre && !false.Equals(valor)) || e.cuando == nombre + "=" + v)
				{
					eventosPendientes.Add(new KeyValuePair<float, EventoDeAnimacion>(Time.time + e.retraso, e));
				}
		}
		internal static void Eventos()
		{
			foreach (var p in eventosPendientes.Where(p => Time.time >= p.Key - 1e-5f).ToList())
			{
				eventosPendientes.Remove(p);
				var objeto = p.Value.objeto;
				if (objeto == null) continue;
				if (objeto.activeInHierarchy) objeto.SendMessage(p.Value.metodo, p.Value.valor, SendMessageOptions.DontRequireReceiver);
			}
		}

		public void SetBool(string n, bool v) { Cambio(n, v); }
		public void SetInteger(string n, int v) { Cambio(n, v); }
		public void SetFloat(string n, float v) { Cambio(n, v); }
		public void SetTrigger(string n) { Cambio(n, null); }
		public void ResetTrigger(string n) { parametros.Remove(n); }
		public bool GetBool(string n) { object v; return parametros.TryGetValue(n, out v) && v is bool && (bool)v; }
		public int GetInteger(string n) { object v; return parametros.TryGetValue(n, out v) && v is int ? (int)v : 0; }
		public float GetFloat(string n) { object v; return parametros.TryGetValue(n, out v) && v is float ? (float)v : 0; }
		public void Play(string e) { estado = e; Cambio("state", e); }
		public void Play(string e, int capa) { Play(e); }
		public void Play(string e, int capa, float t) { Play(e); }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int capa) { return new AnimatorStateInfo { nombre = estado, normalizedTime = 1, length = 1 }; }
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;
		public bool Play() { isPlaying = true; Engine.Log("anim " + gameObject.name + " play"); return true; }
		public bool Play(string n) { isPlaying = true; Engine.Log("anim " + gameObject.name + " play=" + n); return true; }
		public void Stop() { isPlaying = false; }
	}
}
