// Stand-in for the game's scene files: the registry of scene stand-ins and the helpers they share.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Player
{
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public class EscenaAttribute : Attribute
	{
		public readonly string Nombre;
		public EscenaAttribute(string nombre) { Nombre = nombre; }
	}

	public static partial class Escenas
	{
		/// <summary>Every method marked [Escena] builds the scene of that name.</summary>
		public static void Registrar()
		{
			foreach (var m in typeof(Escenas).GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
				foreach (EscenaAttribute e in m.GetCustomAttributes(typeof(EscenaAttribute), false))
				{
					var metodo = m;
					Engine.AgregarEscena(e.Nombre, () => metodo.Invoke(null, null));
				}
		}

		/// <summary>The orthographic main camera (size 5, at z -10).</summary>
		static Camera Camara()
		{
			var c = Objeto("Main Camera", 0, 0).AddComponent<Camera>();
			c.tag = "MainCamera";
			c.transform.position = new Vector3(0, 0, -10);
			c.gameObject.AddComponent<AudioSource>();
			return c;
		}

		static GameObject Objeto(string nombre, float x, float y, GameObject padre = null)
		{
			var g = new GameObject(nombre);
			if (padre != null) g.transform.parent = padre.transform;
			g.transform.position = new Vector3(x, y, 0);
			return g;
		}

		/// <summary>A scene object holding script T, its still-empty art fields filled with placeholders.</summary>
		static T Script<T>(string nombre, float x = 0, float y = 0) where T : Component
		{
			return Rellenar(Objeto(nombre, x, y).AddComponent<T>());
		}

		/// <summary>A script that plays sounds: an AudioSource beside it.</summary>
		static T ConAudio<T>(string nombre, params object[] largos) where T : Component
		{
			var g = Objeto(nombre, 0, 0);
			g.AddComponent<AudioSource>();
			return Rellenar(g.AddComponent<T>(), largos);
		}

		/// <summary>Full-screen GUITextures drawn behind the scene's buttons (z below 0).</summary>
		static GUITexture Fondo(string nombre, Texture t = null)
		{
			var g = Textura(nombre, t);
			g.transform.position = new Vector3(0, 0, -1);
			return g;
		}

		static GUITexture Textura(string nombre, Texture t = null)
		{
			var g = Objeto(nombre, 0, 0).AddComponent<GUITexture>();
			g.texture = t;
			return g;
		}

		/// <summary>A blank placeholder asset (missing art), named after what it fills.</summary>
		static T Arte<T>(string nombre) where T : UnityEngine.Object
		{
			var o = (T)Activator.CreateInstance(typeof(T));
			o.name = nombre;
			return o;
		}

		static readonly Type[] activos = { typeof(Texture), typeof(AudioClip), typeof(Font), typeof(Sprite), typeof(Material), typeof(AnimationClip) };
		static bool EsArte(Type t) { return activos.Any(a => a.IsAssignableFrom(t)); }

		/// <summary>Fills every still-empty public art field (textures, sounds, fonts, sprites, materials, styles) with a placeholder named after the field; array elements too.</summary>
		static T Rellenar<T>(T c, params object[] largos) where T : Component
		{
			for (int i = 0; i + 1 < largos.Length; i += 2)
			{
				var campo = c.GetType().GetField((string)largos[i]);
				campo.SetValue(c, Array.CreateInstance(campo.FieldType.GetElementType(), (int)largos[i + 1]));
			}
			foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				Type t = f.FieldType;
				object v = f.GetValue(c);
				if (EsArte(t) && v == null) f.SetValue(c, Placeholder(t, f.Name));
				else if (t == typeof(GUIStyle)) { if (v == null) f.SetValue(c, new GUIStyle { name = f.Name }); else if (((GUIStyle)v).name == "") ((GUIStyle)v).name = f.Name; }
				else if (t.IsArray && v != null && (EsArte(t.GetElementType()) || t.GetElementType() == typeof(GUIStyle)))
				{
					var a = (Array)v;
					for (int i = 0; i < a.Length; i++)
						if (a.GetValue(i) == null)
							a.SetValue(t.GetElementType() == typeof(GUIStyle) ? new GUIStyle { name = f.Name + i } : Placeholder(t.GetElementType(), f.Name + i), i);
				}
			}
			return c;
		}

		static object Placeholder(Type t, string nombre)
		{
			var o = (UnityEngine.Object)Activator.CreateInstance(t == typeof(Texture) ? typeof(Texture2D) : t);
			o.name = nombre;
			return o;
		}

		/// <summary>An array of N placeholders named NAME0..NAME(N-1).</summary>
		static T[] Artes<T>(string nombre, int n) where T : UnityEngine.Object
		{
			return Enumerable.Range(0, n).Select(i => (T)Placeholder(typeof(T), nombre + i)).ToArray();
		}

		static GUIStyle[] Estilos(params string[] nombres) { return nombres.Select(n => new GUIStyle { name = n }).ToArray(); }
	}
}
