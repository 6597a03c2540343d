// Stand-in for Unity's player loop: the one world of objects, messages by name, the frame, scene loading and the log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Every frame advances game time by exactly this much, times timeScale, whatever the real
		/// clock does, unlike Unity's variable frame time.
		/// </summary>
		public const float PasoReal = 0.02f;
		static readonly List<GameObject> todos = new List<GameObject>();
		static int contador;
		internal static bool construyendo;
		internal static readonly List<Invocacion> invocaciones = new List<Invocacion>();
		internal static readonly List<Coroutine> corrutinas = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> destrucciones = new List<KeyValuePair<Object, float>>();
		static string escenaPendiente;
		static float acumuladoFijo;

		/// <summary>Scene stand-ins by name, in build order (the index LoadLevel(int) takes).</summary>
		public static readonly List<KeyValuePair<string, Action>> Escenas = new List<KeyValuePair<string, Action>>();
		public static string Escena = "";
		public static TextWriter Salida = Console.Out;
		public static readonly List<string> Registro = new List<string>();
		public static bool Salio;

		internal class Invocacion { public MonoBehaviour dueno; public string metodo; public float cuando; }

		public static void Log(string linea)
		{
			Registro.Add(linea);
			if (Salida != null) Salida.WriteLine(linea);
		}

		public static void AgregarEscena(string nombre, Action construir) { Escenas.Add(new KeyValuePair<string, Action>(nombre, construir)); }

		/// <summary>A template object kept out of the scene, as a prefab asset is.</summary>
		public static GameObject Prefab(string nombre) { var g = new GameObject(nombre); g.prefab = true; return g; }

		internal static void Registrar(GameObject g) { g.orden = contador++; todos.Add(g); }

		internal static List<GameObject> Activos() { return todos.Where(g => g.activeInHierarchy).ToList(); }

		internal static IEnumerable<GameObject> Subarbol(GameObject g)
		{
			yield return g;
			foreach (var h in g.transform.hijos.ToList())
				foreach (var d in Subarbol(h.gameObject)) yield return d;
		}

		static IEnumerable<MonoBehaviour> Scripts() { return Activos().SelectMany(g => g.componentes.OfType<MonoBehaviour>()).ToList(); }

		internal static void Activar(GameObject g)
		{
			if (construyendo) return;
			foreach (var s in Subarbol(g).ToList())
				if (s.activeInHierarchy)
					foreach (var c in s.componentes.ToList()) Despertar(c);
		}

		internal static void Despertar(Component c)
		{
			if (c is Animator) ((Animator)c).Activado();
			var mb = c as MonoBehaviour;
			if (mb == null || mb.destruido) return;
			if (!mb.despierto) { mb.despierto = true; Mensaje(mb, "Awake", null, false); }
			if (mb.enabled && mb.gameObject.activeInHierarchy) Mensaje(mb, "OnEnable", null, false);
		}

		internal static void Desactivado(GameObject g)
		{
			foreach (var mb in g.componentes.OfType<MonoBehaviour>().ToList())
			{
				if (mb.despierto && mb.enabled) Mensaje(mb, "OnDisable", null, false);
				foreach (var c in corrutinas) if (c.dueno == mb) c.terminada = true;
			}
		}

		static readonly Dictionary<string, MethodInfo> metodos = new Dictionary<string, MethodInfo>();
		static MethodInfo Metodo(Type t, string nombre)
		{
			string clave = t.FullName + ":" + nombre;
			MethodInfo m;
			if (!metodos.TryGetValue(clave, out m))
			{
				for (Type b = t; b != null && b != typeof(MonoBehaviour) && m == null; b = b.BaseType)
					m = b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(x => x.Name == nombre && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
				metodos[clave] = m;
			}
			return m;
		}

		internal static bool Tiene(MonoBehaviour mb, string nombre) { return Metodo(mb.GetType(), nombre) != null; }

		/// <summary>Calls the named method, public or private, as Unity's messages do; an exception is logged and the frame goes on.</summary>
		internal static bool Mensaje(MonoBehaviour mb, string nombre, object valor, bool conValor)
		{
			if (mb.destruido || Metodo(mb.GetType(), nombre) == null) return false;
			var r = Invocar(mb, nombre, valor) as IEnumerator;
			if (r != null) mb.StartCoroutine(r);
			return true;
		}

		internal static object Invocar(MonoBehaviour mb, string nombre, object valor)
		{
			var m = Metodo(mb.GetType(), nombre);
			if (m == null) return null;
			var ps = m.GetParameters();
			try
			{
				return m.Invoke(mb, ps.Length == 0 ? null : new[] { valor != null || !ps[0].ParameterType.IsValueType ? valor : Activator.CreateInstance(ps[0].ParameterType) });
			}
			catch (TargetInvocationException e)
			{
				var x = e.InnerException;
				Log("error " + mb.GetType().Name + "." + nombre + ": " + x.GetType().Name + ": " + x.Message + " " + Linea(x));
				return null;
			}
			catch (ArgumentException e)
			{
				Log("error " + mb.GetType().Name + "." + nombre + ": " + e.Message);
				return null;
			}
		}

		static string Linea(Exception x)
		{
			var t = new System.Diagnostics.StackTrace(x, true);
			foreach (var f in t.GetFrames() ?? new System.Diagnostics.StackFrame[0])
				if (f.GetFileName() != null && f.GetFileLineNumber() > 0) return "(" + Path.GetFileName(f.GetFileName()) + ":" + f.GetFileLineNumber() + ")";
			return "";
		}

		internal static void Avanzar(Coroutine c)
		{
			while (!c.terminada)
			{
				if (c.dueno == null || c.pila.Count == 0) { c.terminada = true; return; }
				var arriba = c.pila.Peek();
				bool mas;
				try { mas = arriba.MoveNext(); }
				catch (Exception x)
				{
					Log("error " + c.dueno.GetType().Name + " coroutine: " + x.GetType().Name + ": " + x.Message + " " + Linea(x));
					c.terminada = true;
					return;
				}
				if (!mas) { c.pila.Pop(); continue; }
				object y = arriba.Current;
				if (y is IEnumerator) { c.pila.Push((IEnumerator)y); continue; }
				var w = y as WaitForSeconds;
				c.espera = w != null ? (object)(Time.time + w.segundos) : y is WWW || y is Coroutine ? y : Time.frameCount;
				return;
			}
		}

		static bool Lista(Coroutine c)
		{
			if (c.espera is float) return Time.time >= (float)c.espera - 1e-5f;
			if (c.espera is int) return Time.frameCount > (int)c.espera;
			if (c.espera is WWW) return ((WWW)c.espera).isDone;
			if (c.espera is Coroutine) return ((Coroutine)c.espera).terminada;
			return true;
		}

		internal static void ProgramarDestruccion(Object o, float t) { destrucciones.Add(new KeyValuePair<Object, float>(o, Time.time + t)); }

		internal static void Destruir(Object o)
		{
			if (o.destruido) return;
			var g = o as GameObject;
			if (g != null)
			{
				var sub = Subarbol(g).ToList();
				foreach (var s in sub) if (s.activeInHierarchy) Desactivado(s);
				if (g.transform.padre != null) g.transform.padre.hijos.Remove(g.transform);
				foreach (var s in sub)
				{
					foreach (var c in s.componentes.OfType<MonoBehaviour>().ToList()) if (c.despierto) Mensaje(c, "OnDestroy", null, false);
					s.destruido = true;
					foreach (var c in s.componentes) c.destruido = true;
					todos.Remove(s);
				}
				return;
			}
			var comp = o as Component;
			if (comp != null && !(comp is Transform))
			{
				var mb = comp as MonoBehaviour;
				if (mb != null && mb.despierto) { if (mb.enabled && mb.gameObject.activeInHierarchy) Mensaje(mb, "OnDisable", null, false); Mensaje(mb, "OnDestroy", null, false); }
				comp.destruido = true;
				comp.gameObject.componentes.Remove(comp);
				return;
			}
			if (comp == null) o.destruido = true;
		}

		/// <summary>Instantiate: a deep copy of the hierarchy and its serialized fields, references inside it pointed at the copies.</summary>
		internal static Object Clonar(Object original, Vector3? pos, Quaternion? rot)
		{
			GameObject fuente = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			if (fuente == null)
			{
				var copia = (Object)Activator.CreateInstance(original.GetType());
				CopiarCampos(original, copia, new Dictionary<object, object>(), true);
				copia.name = original.name + "(Clone)";
				return copia;
			}
			var mapa = new Dictionary<object, object>();
			var pares = new List<KeyValuePair<Component, Component>>();
			bool antes = construyendo;
			construyendo = true;
			GameObject raiz = CopiarArbol(fuente, null, mapa, pares);
			foreach (var p in pares) CopiarCampos(p.Key, p.Value, mapa, !(p.Key is MonoBehaviour));
			construyendo = antes;
			raiz.name = fuente.name + "(Clone)";
			raiz.transform.localPosition = pos ?? fuente.transform.position;
			raiz.transform.localRotation = rot ?? fuente.transform.rotation;
			raiz.transform.localScale = fuente.transform.lossyScale;
			Activar(raiz);
			return original is Component ? (Object)mapa[original] : raiz;
		}

		static GameObject CopiarArbol(GameObject s, Transform padre, Dictionary<object, object> mapa, List<KeyValuePair<Component, Component>> pares)
		{
			var d = new GameObject(s.name) { tag = s.tag };
			d.activo = s.activo;
			mapa[s] = d;
			mapa[s.transform] = d.transform;
			d.transform.localPosition = s.transform.localPosition;
			d.transform.localRotation = s.transform.localRotation;
			d.transform.localScale = s.transform.localScale;
			if (padre != null) { d.transform.padre = padre; padre.hijos.Add(d.transform); }
			foreach (var c in s.componentes.Skip(1))
			{
				var n = (Component)Activator.CreateInstance(c.GetType());
				n.gameObject = d;
				d.componentes.Add(n);
				mapa[c] = n;
				pares.Add(new KeyValuePair<Component, Component>(c, n));
			}
			foreach (var h in s.transform.hijos) CopiarArbol(h.gameObject, d.transform, mapa, pares);
			return d;
		}

		static void CopiarCampos(object s, object d, Dictionary<object, object> mapa, bool todosLosCampos)
		{
			for (Type t = s.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					if (t.Namespace == "UnityEngine" && (f.Name == "go" || f.Name == "padre" || f.Name == "hijos" || f.Name == "despierto" || f.Name == "iniciado")) continue;
					bool serializado = f.IsPublic || f.IsDefined(typeof(SerializeField), false);
					if (!serializado && !todosLosCampos) continue;
					f.SetValue(d, Copia(f.GetValue(s), mapa));
				}
		}

		static object Copia(object v, Dictionary<object, object> mapa)
		{
			if (v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum) return v;
			object m;
			if (v is Object) return mapa.TryGetValue(v, out m) ? m : v;
			var tipo = v.GetType();
			if (tipo.IsValueType) return v;
			if (tipo.IsArray)
			{
				var a = (Array)v;
				var n = Array.CreateInstance(tipo.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(Copia(a.GetValue(i), mapa), i);
				return n;
			}
			if (v is IList && tipo.IsGenericType)
			{
				var n = (IList)Activator.CreateInstance(tipo);
				foreach (var x in (IList)v) n.Add(Copia(x, mapa));
				return n;
			}
			// A dictionary field is carried over as a new dictionary with the same entries, its
			// keys and values not remapped. Unity does not serialize dictionaries, so there the
			// clone's field keeps what its initializer set.
			if (v is IDictionary) return Activator.CreateInstance(tipo, v);
			if (tipo.IsSerializable || tipo.Namespace == "UnityEngine")
			{
				var n = Activator.CreateInstance(tipo, true);
				CopiarCampos(v, n, mapa, true);
				return n;
			}
			return v;
		}

		/// <summary>Builds a scene from its stand-in: every object of the last scene goes first.</summary>
		public static void CargarEscena(string nombre)
		{
			// All root objects go, including prefab templates made by Engine.Prefab, unlike Unity,
			// where prefab assets outlive a level load.
			foreach (var g in todos.Where(g => g.transform.padre == null && !g.prefab).ToList()) Destruir(g);
			foreach (var g in todos.Where(g => g.prefab && g.transform.padre == null).ToList()) Destruir(g);
			invocaciones.RemoveAll(i => i.dueno == null);
			corrutinas.RemoveAll(c => c.dueno == null);
			destrucciones.RemoveAll(d => d.Key == null);
			Animator.eventosPendientes.Clear();
			Time.timeSinceLevelLoad = 0;
			GUI.Reiniciar();
			Escena = nombre;
			Log("load " + nombre);
			var escena = Escenas.FirstOrDefault(e => e.Key == nombre);
			if (escena.Value == null) { Log("log no scene stand-in for " + nombre + ": empty scene"); return; }
			construyendo = true;
			int desde = contador;
			try { escena.Value(); }
			finally { construyendo = false; }
			foreach (var g in todos.Where(g => g.orden >= desde && g.activeInHierarchy).ToList())
				foreach (var c in g.componentes.ToList()) Despertar(c);
		}

		internal static void PedirEscena(string nombre) { escenaPendiente = nombre; }

		static void IniciarPendientes()
		{
			for (int vuelta = 0; vuelta < 10; vuelta++)
			{
				var pendientes = Scripts().Where(s => s.despierto && !s.iniciado && s.enabled).ToList();
				if (pendientes.Count == 0) return;
				foreach (var s in pendientes) if (!s.iniciado && !s.destruido) { s.iniciado = true; Mensaje(s, "Start", null, false); }
			}
		}

		static void Llamar(string nombre)
		{
			foreach (var s in Scripts())
				if (s.enabled && s.iniciado && !s.destruido && s.gameObject.activeInHierarchy) Mensaje(s, nombre, null, false);
		}

		/// <summary>One frame: 0.02 s of real time, scaled by timeScale.</summary>
		public static void Cuadro()
		{
			Time.frameCount++;
			float dt = PasoReal * Time.timeScale;
			Time.deltaTime = dt;
			Time.time += dt;
			Time.timeSinceLevelLoad += dt;
			IniciarPendientes();
			acumuladoFijo += dt;
			while (acumuladoFijo >= Time.fixedDeltaTime - 1e-5f && dt > 0)
			{
				acumuladoFijo -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				Llamar("FixedUpdate");
				Fisica.Paso(Time.fixedDeltaTime);
			}
			Time.deltaTime = dt;
			Raton.Procesar();
			IniciarPendientes();
			Llamar("Update");
			foreach (var i in invocaciones.Where(i => Time.time >= i.cuando - 1e-5f).ToList())
			{
				invocaciones.Remove(i);
				if (i.dueno == null) continue;
				if (!Mensaje(i.dueno, i.metodo, null, false)) Log("error Trying to Invoke method: " + i.dueno.GetType().Name + "." + i.metodo + " couldn't be called.");
			}
			foreach (var c in corrutinas.ToList()) if (!c.terminada && Lista(c)) Avanzar(c);
			corrutinas.RemoveAll(c => c.terminada);
			Animator.Eventos();
			Llamar("LateUpdate");
			GUI.Pasadas(Scripts().Where(s => s.enabled && s.iniciado && Tiene(s, "OnGUI")).ToList());
			foreach (var d in destrucciones.Where(d => Time.time >= d.Value - 1e-5f).ToList()) { destrucciones.Remove(d); if (!ReferenceEquals(d.Key, null)) Destruir(d.Key); }
			Input.FinDeCuadro();
			if (escenaPendiente != null) { string e = escenaPendiente; escenaPendiente = null; CargarEscena(e); }
		}

		/// <summary>Back to an empty world and the starting clock (a fresh process, for tests).</summary>
		public static void Reiniciar()
		{
			foreach (var g in todos.ToList()) { g.destruido = true; foreach (var c in g.componentes) c.destruido = true; }
			todos.Clear(); invocaciones.Clear(); corrutinas.Clear(); destrucciones.Clear();
			Animator.eventosPendientes.Clear();
			Registro.Clear();
			escenaPendiente = null; Escena = ""; Salio = false;
			Time.time = Time.timeSinceLevelLoad = 0; Time.timeScale = 1; acumuladoFijo = 0;
			Input.Reiniciar();
			GUI.Reiniciar();
		}

		/// <summary>What the `state` command prints: the scene, timeScale, active objects with their texts, GUITextures, GUI labels.</summary>
		public static string Estado()
		{
			var s = new System.Text.StringBuilder();
			s.AppendLine("scene " + Escena + " timeScale " + Time.timeScale);
			foreach (var g in Activos())
			{
				var textos = new List<string>();
				foreach (var c in g.componentes)
				{
					if (c is Behaviour && !((Behaviour)c).enabled && !(c is MonoBehaviour)) continue;
					string t = Texto(c);
					if (t != null) textos.Add(t);
				}
				int z = Mathf.RoundToInt(g.transform.localEulerAngles.z) % 360;
				if (z != 0) textos.Add("rotation=" + z);
				s.AppendLine("  " + g.name + (textos.Count > 0 ? " " + string.Join(" ", textos) : ""));
			}
			foreach (var l in GUI.dibujado) s.AppendLine("  gui " + l);
			foreach (var b in GUI.botones) s.AppendLine("  gui control " + b.Key);
			return s.ToString();
		}

		/// <summary>The text a component shows, for `state` (TextMesh, GUIText, UILabel: any public "text" string; a GUITexture's texture).</summary>
		public static Func<Component, string> Texto = c =>
		{
			if (c is GUITexture) return ((GUITexture)c).texture != null ? "texture=" + ((GUITexture)c).texture.name : null;
			if (c is SpriteRenderer) return ((SpriteRenderer)c).sprite != null && ((SpriteRenderer)c).enabled ? "sprite=" + ((SpriteRenderer)c).sprite.name : null;
			var campo = c.GetType().GetField("text");
			if (campo != null && campo.FieldType == typeof(string)) return "text=\"" + campo.GetValue(c) + "\"";
			return null;
		};
	}
}
