// Stand-in for Unity's built-in components and assets: plain data holders (renderers, texts, GUITexture, audio, animator) and placeholder art.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Font : Object { }
	public class AudioClip : Object { public float length = 1; }
	public class AnimationClip : Object { }
	public class Material : Object
	{
		public Color color = Color.white;
	}
	public class Sprite : Object
	{
		public Bounds bounds = new Bounds(Vector3.zero, Vector3.one);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		public virtual Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}
	public class MeshRenderer : Renderer { }
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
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

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		/// <summary>The screen rect (y up): pixelInset moved by the viewport position of the object.</summary>
		public Rect RectPantalla()
		{
			Vector3 p = transform.position;
			return new Rect(pixelInset.x + p.x * Screen.width, pixelInset.y + p.y * Screen.height, pixelInset.width, pixelInset.height);
		}
	}
	public class GUIText : Behaviour
	{
		public string text = "";
	}
	public class TextMesh : Component
	{
		public string text = "";
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		float hasta = -1;
		public bool isPlaying { get { return hasta >= 0 && Time.time < hasta; } }
		public void Play() { Sonar(clip); hasta = Time.time + (clip != null ? clip.length : 0); }
		public void Stop() { hasta = -1; }
		public void Pause() { hasta = -1; }
		public void PlayOneShot(AudioClip c) { Sonar(c); }
		static void Sonar(AudioClip c) { Engine.Log("sound " + (c != null ? c.name : "none")); }
	}

	/// <summary>Parameters are plain values; a change is logged. The events a missing clip would fire are declared by the scene stand-in.</summary>
	public class Animator : Behaviour
	{
		public float speed = 1;
		readonly Dictionary<string, object> parametros = new Dictionary<string, object>();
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
		public void SetFloat(string n, float v) { Cambio(n, v); }
	}
}
