// Stand-in for Unity's Application, PlayerPrefs, Debug, Resources and WWW/WWWForm (real HTTP; WWW_HOST points the game's addresses at this machine).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction { }

	public static class Application
	{
		public static string loadedLevelName { get { return Engine.Escena; } }
		public static int loadedLevel { get { return Engine.Escenas.FindIndex(e => e.Key == Engine.Escena); } }
		public static bool isPlaying { get { return true; } }
		public static void LoadLevel(string nombre) { Engine.PedirEscena(nombre); }
		public static void LoadLevel(int indice) { Engine.PedirEscena(indice >= 0 && indice < Engine.Escenas.Count ? Engine.Escenas[indice].Key : "#" + indice); }
		/// <summary>
		/// Only requests the scene, which loads at the end of the frame; the AsyncOperation
		/// returned has no progress or isDone, unlike Unity's.
		/// </summary>
		public static AsyncOperation LoadLevelAsync(string nombre) { LoadLevel(nombre); return new AsyncOperation(); }
		/// <summary>
		/// Logs and sets Engine.Salio, but the process keeps running, unlike Unity.
		/// </summary>
		public static void Quit() { Engine.Log("quit"); Engine.Salio = true; }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> valores = new Dictionary<string, object>();
		/// <summary>The file the player names with --prefs; null keeps them in memory only.</summary>
		public static string Archivo;

		public static void Cargar(string archivo)
		{
			Archivo = archivo;
			valores.Clear();
			if (archivo == null || !File.Exists(archivo)) return;
			foreach (var l in File.ReadAllLines(archivo))
			{
				var p = l.Split(new[] { '\t' }, 3);
				if (p.Length < 3) continue;
				valores[p[1]] = p[0] == "i" ? int.Parse(p[2]) : p[0] == "f" ? (object)float.Parse(p[2], System.Globalization.CultureInfo.InvariantCulture) : p[2];
			}
		}
		public static void Save()
		{
			if (Archivo == null) return;
			File.WriteAllLines(Archivo, valores.Select(v => (v.Value is int ? "i" : v.Value is float ? "f" : "s") + "\t" + v.Key + "\t"
				+ Convert.ToString(v.Value, System.Globalization.CultureInfo.InvariantCulture)));
		}
		/// <summary>
		/// Each set rewrites the file at once, where Unity writes prefs only on Save or on quit.
		/// </summary>
		static void Poner(string k, object v) { valores[k] = v; Save(); }
		public static void SetInt(string k, int v) { Poner(k, v); }
		public static void SetFloat(string k, float v) { Poner(k, v); }
		public static int GetInt(string k) { return GetInt(k, 0); }
		public static int GetInt(string k, int d) { object v; return valores.TryGetValue(k, out v) && v is int ? (int)v : d; }
		public static float GetFloat(string k) { return GetFloat(k, 0); }
		public static float GetFloat(string k, float d) { object v; return valores.TryGetValue(k, out v) && v is float ? (float)v : d; }
		public static void DeleteAll() { valores.Clear(); Save(); }
	}

	public static class Debug
	{
		public static void Log(object o) { Engine.Log("log " + o); }
		public static void LogWarning(object o) { Log(o); }
	}

	/// <summary>Missing art: every load is a blank placeholder named after its path.</summary>
	public static class Resources
	{
		public static Object Load(string ruta) { return Load(ruta, ruta.Contains("Material") ? typeof(Material) : typeof(Texture2D)); }
		/// <summary>
		/// Never null: this is a blank object of the asked type, where Unity gives null for a
		/// missing asset.
		/// </summary>
		public static Object Load(string ruta, Type tipo)
		{
			var o = (Object)Activator.CreateInstance(tipo);
			o.name = ruta;
			return o;
		}
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> campos = new List<KeyValuePair<string, string>>();
		public void AddField(string nombre, string valor) { campos.Add(new KeyValuePair<string, string>(nombre, valor ?? "")); }
		public void AddField(string nombre, int valor) { AddField(nombre, valor.ToString()); }
	}

	/// <summary>A real POST, answered before the constructor returns (so the coroutine that yields it resumes on the next frame).</summary>
	public class WWW
	{
		static readonly HttpClient cliente = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		public string text = "", error;
		public bool isDone { get; private set; }

		/// <summary>
		/// Blocks until the reply comes, where Unity's WWW downloads in the background.
		/// </summary>
		public WWW(string url, WWWForm form)
		{
			string campos = string.Join("&", form.campos.Select(c => c.Key + "=" + c.Value));
			try
			{
				var r = cliente.PostAsync(Redirigir(url), new FormUrlEncodedContent(form.campos)).Result;
				text = System.Text.Encoding.UTF8.GetString(r.Content.ReadAsByteArrayAsync().Result);
				if (!r.IsSuccessStatusCode) error = (int)r.StatusCode + " " + r.ReasonPhrase;
			}
			catch (Exception e) { error = (e.InnerException ?? e).Message; }
			isDone = true;
			Engine.Log("http POST " + url + " " + campos + " -> " + (error != null ? "error " + error : text));
		}

		/// <summary>With WWW_HOST=host:port every request goes there, keeping its path and fields.</summary>
		static string Redirigir(string url)
		{
			string host = Environment.GetEnvironmentVariable("WWW_HOST");
			if (string.IsNullOrEmpty(host)) return url;
			var u = new Uri(url);
			return "http://" + host + u.PathAndQuery;
		}
	}
}
