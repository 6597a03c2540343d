// Stand-in for NGUI's NGUITools: the one helper the scripts call.
using UnityEngine;

public static class NGUITools
{
	// Both ends included.
	public static int RandomRange(int min, int max)
	{
		return min == max ? min : Random.Range(min, max + 1);
	}
}
