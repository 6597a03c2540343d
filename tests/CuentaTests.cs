/*
 * Drives the Login, CompleteForm and ValidacionSesion scenes with typed text and clicks, against
 * the server object from Juego.Servidor(), whose Usuarios dictionary holds the stored accounts.
 * Results are read from the GUI textures reported by Juego.Estado(), from the "load" entries and
 * from HTTP POST lines in Engine.Registro. The last login step runs after the server is disposed.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class CuentaTests
{
	/// <summary>
	/// Matches any logged POST line that contains the page text. A later false check therefore
	/// needs the earlier POST to be gone from Engine.Registro.
	/// </summary>
	static bool Peticion(string pagina) { return Engine.Registro.Any(l => l.StartsWith("http POST") && l.Contains(pagina)); }

	// Nombre, apellido, edad, (sexo: Femenino), usuario, contraseña, confirmación; "" leaves a field empty.
	static string Formulario(params string[] v)
	{
		// The null entry is the sex step, which clicks two controls and uses no value. So j
		// advances only on real fields, and six values fill seven steps.
		string[] campos = { "styleFields", "styleFields@2", "styleFields@3", null, "styleFields@4", "styleFields@5", "styleFields@6" };
		string s = "frames 2\n";
		for (int i = 0, j = 0; i < campos.Length; i++)
			s += campos[i] == null ? "clickon styleSexo1\nclickon styleSexo@3\n" : v[j++] == "" ? "" : "clickon " + campos[i] + "\ntype " + v[j - 1] + "\n";
		return s + "clickon StyleListo\nframes 2";
	}

	// The user name is static: it is still in its field when the login screen opens again.
	static void Entrar(string usuario, string clave)
	{
		Juego.Abrir("Login");
		Juego.Jugar("frames 2\n" + (LoginController.User == usuario ? "" : "clickon styleFields\ntype " + usuario + "\n")
			+ "clickon styleFields@2\ntype " + clave + "\nclickon styleButtonEntrar\nframes 2");
	}

	[Fact]
	public void J3_el_registro_guarda_el_usuario_y_el_mismo_usuario_otra_vez_existe()
	{
		using (var servidor = Juego.Servidor())
		{
			Juego.Abrir("CompleteForm");
			Juego.Jugar(Formulario("Ana", "Diaz", "9", "ana", "clave", "clave"));
			// The Femenino choice is stored as "F", and the age keeps the typed text "9".
			Assert.Equal("F", servidor.Usuarios["ana"]["sexo"]);
			Assert.Equal("9", servidor.Usuarios["ana"]["edad"]);
			Assert.Contains("RegistroExitoso texture=TextureRegistroExitoso", Juego.Estado());
			Juego.Jugar("clickon StyleOkNaranja\nframes 1");
			Assert.True(Juego.Registro("load Login"));

			Juego.Abrir("CompleteForm");
			// Registering "ana" again must show UsuarioExiste and leave the first record, with its
			// apellido "Diaz", unchanged.
			Juego.Jugar(Formulario("Eva", "Ruiz", "10", "ana", "otra", "otra"));
			Assert.Contains("gui texture UsuarioExiste", Juego.Estado());
			Assert.Equal("Diaz", servidor.Usuarios["ana"]["apellido"]);
		}
	}

	[Fact]
	public void J3_el_formulario_pide_todos_los_campos_una_edad_numerica_y_claves_iguales_sin_enviar()
	{
		// Each key is the texture the form must show for its value list: a blank apellido, the
		// non-numeric age "x9", and passwords that differ. No case may send a POST to
		// Registro.aspx.
		var casos = new Dictionary<string, string[]>
		{
			{ "FaltanDatos", new[] { "Ana", "", "9", "ana", "clave", "clave" } },
			{ "EdadValida", new[] { "Ana", "Diaz", "x9", "ana", "clave", "clave" } },
			{ "ContraseñasInvalidad", new[] { "Ana", "Diaz", "9", "ana", "clave", "otra" } },
		};
		foreach (var caso in casos)
		{
			Juego.Abrir("CompleteForm");
			Juego.Jugar(Formulario(caso.Value));
			Assert.Contains("gui texture " + caso.Key, Juego.Estado());
			Assert.False(Peticion("Registro.aspx"));
		}
	}

	[Fact]
	public void J2_login_valida_usuario_y_clave_y_el_codigo_de_registro()
	{
		using (var servidor = Juego.Servidor())
		{
			// The account is written straight into the server's Usuarios, so login can be tested
			// without registering first.
			servidor.Usuarios["ana"] = new Dictionary<string, string> { { "usuario", "ana" }, { "contrasena", "clave" } };
			Entrar("ana", "mala");
			Assert.Contains("DialogLogin texture=DatosIncorrectos", Juego.Estado());
			Entrar("ana", "clave");
			Assert.True(Juego.Registro("load ValidacionSesion"));
			Assert.Equal("ana", LoginController.User);
			Assert.True(Peticion("https://game-server.example/Logueo.aspx"));

			Juego.Abrir("Login");
			// Pressing Entrar with both fields empty must show FaltanDatos and send no Logueo.aspx
			// POST.
			Juego.Jugar("frames 2\nclickon styleButtonEntrar\nframes 2");
			Assert.Contains("DialogLogin texture=FaltanDatos", Juego.Estado());
			Assert.False(Peticion("Logueo.aspx"));

			// The code R9 must be rejected with CodigoInvalido, and after going back, R123 must
			// open CompleteForm.
			Juego.Jugar("clickon StyleSoyNuevo\nclickon styleFields\ntype R9\nclickon StyleConfirmar\nframes 2");
			Assert.Contains("DialogCodigo texture=CodigoInvalido", Juego.Estado());
			Juego.Jugar("clickon StyleBack\nclickon StyleSoyNuevo\nclickon styleFields\ntype R123\nclickon StyleConfirmar\nframes 2");
			Assert.True(Juego.Registro("load CompleteForm"));
		}
		// This runs after the server is disposed, so going back to SelectMode must not need it.
		Juego.Abrir("Login");
		Juego.Jugar("frames 2\nclickon StyleBack\nframes 1");
		Assert.True(Juego.Registro("load SelectMode"));
	}

	[Fact]
	public void J4_el_codigo_de_sesion_abre_el_menu()
	{
		using (var servidor = Juego.Servidor())
		{
			Juego.Abrir("ValidacionSesion");
			// Confirming with no code shows DigiteCodigo; then S9 must be rejected and S42 must
			// open Menu.
			Juego.Jugar("frames 2\nclickon StyleConfirmar");
			Assert.Contains("DialogCodigo texture=DigiteCodigo", Juego.Estado());
			Juego.Jugar("clickon styleFields\ntype S9\nclickon StyleConfirmar\nframes 2");
			Assert.Contains("DialogCodigo texture=CodigoInvalido", Juego.Estado());
			Juego.Jugar("clickon StyleBack\nframes 1");
			Assert.True(Juego.Registro("load Login"));

			Juego.Abrir("ValidacionSesion");
			Juego.Jugar("frames 2\nclickon styleFields\ntype S42\nclickon StyleConfirmar\nframes 2");
			Assert.True(Juego.Registro("load Menu"));
		}
	}
}
