// Stand-in for the GameScene scene file (falling rows): the score texts, the start/replay pop-up and ten rows with their cells.
using UnityEngine;

namespace Player
{
	public static partial class Escenas
	{
		static GUIText Texto(string nombre, float x, float y, string texto = "")
		{
			var t = Objeto(nombre, x, y).AddComponent<GUIText>();
			t.text = texto;
			return t;
		}

		[Escena("GameScene")]
		static void GameScene()
		{
			Camara();
			Objeto("GameScene", 0, 0).AddComponent<GameScene>();
			Texto("ScoreText", 0.05f, 0.95f, "Score: 0");
			Texto("BestText", 0.8f, 0.95f);
			Texto("PlayText", 0.5f, 0.5f);
			var pop = Objeto("BGPop", 0, 0);
			pop.transform.position = new Vector3(0, 0, -5);
			pop.transform.localScale = new Vector3(18, 10, 1);
			pop.AddComponent<MeshRenderer>();
			pop.AddComponent<BoxCollider>();
			pop.AddComponent<ButtonPlay>();
			for (int n = 1; n <= 10; n++)
			{
				var fila = Objeto("Blk" + n, 0, -5 + 1.4f * (n - 1));
				fila.AddComponent<Block>().type = n;
				foreach (var celda in new[] { "Bg QA", "Bg Q", "Bg A1", "Bg A2" })
				{
					var c = Objeto(celda, 0, fila.transform.position.y, fila);
					c.AddComponent<MeshRenderer>();
					if (celda == "Bg A1" || celda == "Bg A2")
					{
						c.AddComponent<BoxCollider>();
						c.AddComponent<ButtonAnswer>();
					}
				}
				foreach (var texto in new[] { "Q", "A1", "A2" }) Objeto(texto, 0, 0, fila).AddComponent<GUIText>();
			}
		}
	}
}
