// Stand-in for UnityEngine.Object, GameObject and Component: Unity's null semantics, Destroy, Instantiate, lookups.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destruido;
		string nombre;
		public virtual string name { get { return nombre; } set { nombre = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool an = ReferenceEquals(a, null) || a.destruido, bn = ReferenceEquals(b, null) || b.destruido;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && destruido; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object o) { Destroy(o, 0); }
		public static void Destroy(Object o, float t) { if (!ReferenceEquals(o, null)) Engine.ProgramarDestruccion(o, t); }
		public static void DestroyObject(Object o) { Destroy(o, 0); }
		public static void DestroyObject(Object o, float t) { Destroy(o, t); }
		public static void DestroyImmediate(Object o) { if (!ReferenceEquals(o, null)) Engine.Destruir(o); }

		/// <summary>
		/// Only the position-and-rotation overload exists here; Unity also offers
		/// Instantiate(original) and overloads that take a parent.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Clonar(original, position, rotation); }

		public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
		public static Object[] FindObjectsOfType(Type t)
		{
			var r = new List<Object>();
			foreach (var go in Engine.Activos())
			{
				if (t.IsInstanceOfType(go)) r.Add(go);
				foreach (var c in go.componentes) if (t.IsInstanceOfType(c) && !c.destruido) r.Add(c);
			}
			return r.ToArray();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> componentes = new List<Component>();
		internal bool activo = true, prefab;
		internal int orden;
		/// <summary>
		/// Any string is accepted as a tag in this stub, while Unity throws a UnityException when a
		/// tag that is not defined in the project is assigned.
		/// </summary>
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			componentes.Add(new Transform { gameObject = this });
			Engine.Registrar(this);
		}

		public Transform transform { get { return (Transform)componentes[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activo; } }
		public bool activeInHierarchy
		{
			get
			{
				if (!activo || destruido) return false;
				Transform p = transform.parent;
				return p == null ? !prefab : p.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool valor)
		{
			if (activo == valor) return;
			var antes = Engine.Subarbol(this).Where(g => g.activeInHierarchy).ToList();
			activo = valor;
			if (valor) Engine.Activar(this);
			else foreach (var g in antes) Engine.Desactivado(g);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type t)
		{
			var c = (Component)Activator.CreateInstance(t);
			c.gameObject = this;
			componentes.Add(c);
			foreach (RequireComponent req in t.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(req.m_Type0) == null) AddComponent(req.m_Type0);
			if (activeInHierarchy && !Engine.construyendo) Engine.Despertar(c);
			return c;
		}
		public T GetComponent<T>() { foreach (var c in componentes) if (c is T && !c.destruido) return (T)(object)c; return default(T); }
		public Component GetComponent(Type t) { return componentes.FirstOrDefault(c => t.IsInstanceOfType(c) && !c.destruido); }
		public T[] GetComponents<T>() { return componentes.Where(c => c is T && !c.destruido).Cast<T>().ToArray(); }
		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent) { var c = t.gameObject.GetComponent<T>(); if (c != null) return c; }
			return default(T);
		}

		public void SendMessage(string metodo, object valor, SendMessageOptions o)
		{
			if (!activeInHierarchy) return;
			foreach (var c in componentes.OfType<MonoBehaviour>().ToList())
				Engine.Mensaje(c, metodo, valor, true);
		}

		public static GameObject Find(string nombre)
		{
			if (nombre.Contains("/"))
			{
				string[] partes = nombre.Trim('/').Split('/');
				foreach (var r in Engine.Activos().Where(g => g.transform.parent == null && g.name == partes[0]))
				{
					Transform t = r.transform.Find(string.Join("/", partes.Skip(1)));
					if (partes.Length == 1) return r;
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
				return null;
			}
			return Engine.Activos().FirstOrDefault(g => g.name == nombre);
		}
		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws a
		/// UnityException for it.
		/// </summary>
		public static GameObject FindWithTag(string tag) { return Engine.Activos().FirstOrDefault(g => g.tag == tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Activos().Where(g => g.tag == tag).ToArray(); }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
	}

	public enum SendMessageOptions { DontRequireReceiver }

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } internal set { go = value; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }

		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponent(Type t) { return go.GetComponent(t); }
		public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }
		public void SendMessage(string m, object v, SendMessageOptions o) { go.SendMessage(m, v, o); }

		public Renderer renderer { get { return go.renderer; } }
		public AudioSource audio { get { return go.audio; } }
		public Collider2D collider2D { get { return go.collider2D; } }
		public Rigidbody2D rigidbody2D { get { return go.rigidbody2D; } }
		public GUITexture guiTexture { get { return go.guiTexture; } }
		public GUIText guiText { get { return go.guiText; } }
	}

	public class Behaviour : Component
	{
		bool habilitado = true;
		public bool enabled
		{
			get { return habilitado; }
			set
			{
				if (habilitado == value) return;
				habilitado = value;
				var mb = this as MonoBehaviour;
				if (mb != null && mb.despierto && go.activeInHierarchy)
					Engine.Mensaje(mb, value ? "OnEnable" : "OnDisable", null, false);
			}
		}
	}

	/// <summary>
	/// Unity's RequireComponent also takes two or three types; this stub has only the one-type
	/// constructor.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type t) { m_Type0 = t; }
	}
	public class ExecuteInEditMode : Attribute { }
	public class HideInInspector : Attribute { }
	public class SerializeField : Attribute { }
	/// <summary>
	/// The menu path is ignored here; in Unity it places the script under the editor's Add
	/// Component menu.
	/// </summary>
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }
}
