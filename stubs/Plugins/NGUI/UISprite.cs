// Stand-in for NGUI's UISprite: the name of the atlas sprite it shows.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public string spriteName = "";
}
