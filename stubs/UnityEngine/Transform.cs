// Stand-in for UnityEngine.Transform: local/world position, rotation and scale through the parent chain.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Transform padre;
		internal readonly List<Transform> hijos = new List<Transform>();
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return padre; }
			set { SetParent(value, true); }
		}
		public void SetParent(Transform nuevo, bool mantenerMundo)
		{
			Vector3 p = position; Quaternion r = rotation; Vector3 s = lossyScale;
			if (padre != null) padre.hijos.Remove(this);
			padre = nuevo;
			if (nuevo != null) nuevo.hijos.Add(this);
			if (mantenerMundo)
			{
				position = p; rotation = r;
				Vector3 ps = nuevo == null ? Vector3.one : nuevo.lossyScale;
				localScale = new Vector3(Div(s.x, ps.x), Div(s.y, ps.y), Div(s.z, ps.z));
			}
		}
		static float Div(float a, float b) { return b == 0 ? 0 : a / b; }

		public Transform root { get { Transform t = this; while (t.padre != null) t = t.padre; return t; } }
		/// <summary>
		/// An index out of range throws the list's ArgumentOutOfRangeException here; Unity throws a
		/// UnityException for a child out of bounds.
		/// </summary>
		public Transform GetChild(int i) { return hijos[i]; }
		public Transform Find(string nombre)
		{
			Transform t = this;
			foreach (string parte in nombre.Split('/'))
			{
				t = t.hijos.FirstOrDefault(h => h.name == parte && !h.destruido);
				if (t == null) return null;
			}
			return t;
		}
		public Transform FindChild(string nombre) { return Find(nombre); }
		internal bool IsChildOf(Transform p) { for (Transform t = this; t != null; t = t.padre) if (t == p) return true; return false; }

		public Vector3 lossyScale { get { return padre == null ? localScale : Vector3.Scale(padre.lossyScale, localScale); } }
		public Vector3 position
		{
			get { return padre == null ? localPosition : padre.TransformPoint(localPosition); }
			set { localPosition = padre == null ? value : padre.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return padre == null ? localRotation : padre.rotation * localRotation; }
			set { localRotation = padre == null ? value : Quaternion.Inverse(padre.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		/// <summary>
		/// Setting up uses LookRotation with the current forward; Unity sets the rotation with
		/// FromToRotation from Vector3.up, so the results can differ.
		/// </summary>
		public Vector3 up { get { return rotation * Vector3.up; } set { rotation = Quaternion.LookRotation(forward, value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(rotation) * (p - position), s = lossyScale;
			return new Vector3(Div(l.x, s.x), Div(l.y, s.y), Div(l.z, s.z));
		}

		public void Translate(Vector3 d) { position += rotation * d; }
		public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(new Vector3(x, y, z)); }
		public void LookAt(Transform t) { LookAt(t.position); }
		public void LookAt(Vector3 p) { if (p != position) rotation = Quaternion.LookRotation(p - position, Vector3.up); }
	}
}
