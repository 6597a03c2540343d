// Stand-in for the UnityEngine.UI namespace: one script imports it and uses nothing from it.
namespace UnityEngine.UI
{
	internal static class Vacio { }
}
