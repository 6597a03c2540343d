// Stand-in for TouchControlsKit's touch manager and controllers: screen zones (from a SpriteRenderer's bounds) whose axes follow the touch held on them, read through InputManager.GetAxis.
using System.Collections.Generic;
using UnityEngine;

namespace TouchControlsKit
{
	public class ControllerBase : MonoBehaviour
	{
		internal Rect zona;
		internal Dictionary<string, float> ejes = new Dictionary<string, float> { { "Horizontal", 0 }, { "Vertical", 0 } };

		public void CalculationSizeAndPosition()
		{
			Bounds b = GetComponent<SpriteRenderer>().bounds;
			Vector3 min = Camera.main.WorldToScreenPoint(b.min), max = Camera.main.WorldToScreenPoint(b.max);
			zona = new Rect(min.x, min.y, max.x - min.x, max.y - min.y);
		}

		// A touch inside the zone sets each axis from -1 to 1 by its offset from the centre.
		internal void Tocar(Touch? t)
		{
			bool dentro = t.HasValue && t.Value.phase != TouchPhase.Ended && zona.Contains(t.Value.position);
			ejes["Horizontal"] = dentro ? Mathf.Clamp((t.Value.position.x - zona.x) / zona.width * 2 - 1, -1, 1) : 0;
			ejes["Vertical"] = dentro ? Mathf.Clamp((t.Value.position.y - zona.y) / zona.height * 2 - 1, -1, 1) : 0;
		}
	}

	public class TouchManagerBase : MonoBehaviour
	{
		internal static List<ControllerBase> todos = new List<ControllerBase>();
		protected ControllerBase[] controllers = new ControllerBase[0];
		protected int controllersCount;

		protected void TouchManagerSetup()
		{
			controllers = FindObjectsOfType<ControllerBase>();
			controllersCount = controllers.Length;
			todos = new List<ControllerBase>(controllers);
		}

		protected void FinalUpdate(int touchCount)
		{
			Touch? t = touchCount > 0 ? Input.GetTouch(0) : (Touch?)null;
			for (int i = 0; i < controllersCount; i++) controllers[i].Tocar(t);
		}
	}

	public static class InputManager
	{
		public static float GetAxis(string controllerName, string axisName)
		{
			foreach (ControllerBase c in TouchManagerBase.todos)
				if (c != null && c.name == controllerName) return c.ejes[axisName];
			return 0;
		}
	}
}
