using Xunit;

public class QuizTests
{
	[Fact]
	public void J1_Libre_abre_el_menu_en_modo_libre_y_atras_pregunta_antes_de_salir()
	{
		Juego.Abrir("SelectMode");
		Juego.Jugar("frames 2\nclickon Back\nclickon styleNo");
		Assert.Contains("TextSelectMode texture=TextureTextSelectMode", Juego.Estado());
		Juego.Jugar("clickon Back\nclickon styleSi\nframes 1");
		Assert.True(Juego.Registro("load menuprincipalTuto"));

		Juego.Abrir("SelectMode");
		Juego.Jugar("frames 2\nclickon Libre\nframes 1");
		Assert.True(Juego.Registro("load Menu"));
		Assert.True(ControlSceneMode.IsLibre);
	}

	[Fact]
	public void J12_Salir_cierra_el_juego()
	{
		Juego.Abrir("menuprincipalTuto");
		Juego.Jugar("frames 1\nclickon Salir");
		Assert.True(Juego.Registro("quit"));
	}
}
