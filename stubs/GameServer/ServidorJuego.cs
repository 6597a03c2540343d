// Stand-in for the game's web server (Logueo, PreValidacionRegistro, Registro, ValidacionCodigoSesion, RegisterIntentos): an HTTP listener on 127.0.0.1 that answers from its own state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServer
{
	public class ServidorJuego : IDisposable
	{
		/// <summary>Registered users by name: every field the registration page was given.</summary>
		public readonly Dictionary<string, Dictionary<string, string>> Usuarios = new Dictionary<string, Dictionary<string, string>>();
		public readonly HashSet<string> CodigosRegistro, CodigosSesion;
		/// <summary>Every attempt RegisterIntentos recorded, with its fields.</summary>
		public readonly List<Dictionary<string, string>> Intentos = new List<Dictionary<string, string>>();
		readonly HttpListener escucha = new HttpListener();
		readonly object cerrojo = new object();
		public int Puerto { get; private set; }
		public string Host { get { return "127.0.0.1:" + Puerto; } }

		public ServidorJuego(IEnumerable<string> codigosRegistro, IEnumerable<string> codigosSesion)
		{
			CodigosRegistro = new HashSet<string>(codigosRegistro);
			CodigosSesion = new HashSet<string>(codigosSesion);
		}

		/// <summary>Starts listening on a free port of 127.0.0.1 and points the game's WWW at it (WWW_HOST).</summary>
		public ServidorJuego Iniciar()
		{
			var t = new TcpListener(IPAddress.Loopback, 0);
			t.Start();
			Puerto = ((IPEndPoint)t.LocalEndpoint).Port;
			t.Stop();
			escucha.Prefixes.Add("http://127.0.0.1:" + Puerto + "/");
			escucha.Start();
			new Thread(Atender) { IsBackground = true }.Start();
			Environment.SetEnvironmentVariable("WWW_HOST", Host);
			return this;
		}

		void Atender()
		{
			while (escucha.IsListening)
			{
				HttpListenerContext c;
				try { c = escucha.GetContext(); }
				catch (Exception) { return; }
				string cuerpo = new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd();
				var campos = Campos(cuerpo);
				foreach (var q in Campos(c.Request.Url.Query.TrimStart('?'))) campos[q.Key] = q.Value;
				string respuesta;
				lock (cerrojo) respuesta = Responder(Path.GetFileName(c.Request.Url.AbsolutePath), campos);
				var bytes = Encoding.UTF8.GetBytes(respuesta ?? "");
				c.Response.StatusCode = respuesta == null ? 404 : 200;
				c.Response.OutputStream.Write(bytes, 0, bytes.Length);
				c.Response.Close();
			}
		}

		static Dictionary<string, string> Campos(string texto)
		{
			var r = new Dictionary<string, string>();
			foreach (var par in texto.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
			{
				var kv = par.Split(new[] { '=' }, 2);
				r[WebUtility.UrlDecode(kv[0])] = kv.Length > 1 ? WebUtility.UrlDecode(kv[1]) : "";
			}
			return r;
		}

		static string Campo(Dictionary<string, string> c, string n) { string v; return c.TryGetValue(n, out v) ? v : ""; }

		string Responder(string pagina, Dictionary<string, string> c)
		{
			switch (pagina)
			{
				case "Registro.aspx":
					string usuario = Campo(c, "usuario");
					if (Usuarios.ContainsKey(usuario)) return "E";
					Usuarios[usuario] = c;
					return "1";
				case "Logueo.aspx":
					Dictionary<string, string> u;
					return Usuarios.TryGetValue(Campo(c, "User"), out u) && Campo(u, "contrasena") == Campo(c, "Contrasena") ? "1" : "0";
				case "PreValidacionRegistro.aspx":
					return CodigosRegistro.Contains(Campo(c, "codigo")) ? "1" : "0";
				case "ValidacionCodigoSesion.aspx":
					return CodigosSesion.Contains(Campo(c, "codigosesion")) ? "1" : "I";
				case "RegisterIntentos.aspx":
					Intentos.Add(c);
					Console.Error.WriteLine("server RegisterIntentos " + string.Join(" ", c.Select(x => x.Key + "=" + x.Value)));
					return "1";
			}
			return null;
		}

		public void Dispose()
		{
			escucha.Close();
			Environment.SetEnvironmentVariable("WWW_HOST", null);
		}
	}
}
