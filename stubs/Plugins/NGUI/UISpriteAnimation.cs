// Stand-in for NGUI's UISpriteAnimation: Reset starts the frames again from the first (logged).
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
	public void Reset()
	{
		Engine.Log("anim " + name + " reset");
	}
}
