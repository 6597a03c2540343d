// Stand-in for Unity's physics: colliders by their world bounds, rigidbodies that integrate velocity and gravity and stop short of solid colliders, and the overlap pass that raises OnTrigger*/OnCollision*.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public abstract class Collider : Behaviour
	{
		public bool isTrigger;
		public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
		public abstract Bounds bounds { get; }
	}
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		/// <summary>
		/// Unlike Unity's BoxCollider, this box has no center and ignores rotation, so its bounds
		/// are centred on the position with the unrotated, scaled size.
		/// </summary>
		public override Bounds bounds { get { return new Bounds(transform.position, Abs(Vector3.Scale(size, transform.lossyScale))); } }
		internal static Vector3 Abs(Vector3 v) { return new Vector3(Mathf.Abs(v.x), Mathf.Abs(v.y), Mathf.Abs(v.z)); }
	}

	public abstract class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 offset;
		public Rigidbody2D attachedRigidbody { get { return GetComponentInParent<Rigidbody2D>(); } }
		public abstract Bounds bounds { get; }
	}
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;
		/// <summary>
		/// The offset is applied but rotation is not, so a rotated 2D box keeps its unrotated
		/// extents; Unity's bounds enclose the rotated shape.
		/// </summary>
		public override Bounds bounds { get { return new Bounds(transform.TransformPoint(offset), BoxCollider.Abs(Vector3.Scale(size, transform.lossyScale))); } }
	}
	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
		public override Bounds bounds
		{
			get { Vector3 s = transform.lossyScale; float r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y)); return new Bounds(transform.TransformPoint(offset), new Vector3(2 * r, 2 * r, 0)); }
		}
	}

	public class Rigidbody : Component
	{
		[System.NonSerialized] public Vector3 velocity;
		public bool isKinematic, useGravity = true;
	}
	public class Rigidbody2D : Component
	{
		[System.NonSerialized] public Vector2 velocity;
		public float gravityScale = 1;
		public bool isKinematic;
		public void AddForce(Vector2 f) { velocity += f * Time.fixedDeltaTime; }
		/// <summary>
		/// This sets the position at once; Unity's Rigidbody2D.MovePosition moves the body during
		/// the next physics step.
		/// </summary>
		public void MovePosition(Vector2 p) { transform.position = new Vector3(p.x, p.y, transform.position.z); }
	}

	public class Collision2D
	{
		public Collider2D collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	internal static class Fisica
	{
		static HashSet<KeyValuePair<Behaviour, Behaviour>> contactos = new HashSet<KeyValuePair<Behaviour, Behaviour>>();

		internal static void Paso(float dt)
		{
			var activos = Engine.Activos();
			var solidos2 = activos.SelectMany(g => g.GetComponents<Collider2D>()).Where(c => c.enabled && !c.isTrigger).ToList();
			var solidos3 = activos.SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled && !c.isTrigger).ToList();
			var tocando = new HashSet<KeyValuePair<Behaviour, Behaviour>>();
			foreach (var r in activos.SelectMany(g => g.GetComponents<Rigidbody2D>()))
				if (!r.isKinematic)
				{
					r.velocity += new Vector2(0, -9.81f * r.gravityScale * dt);
					Vector3 d = r.velocity * dt;
					if (Mover(r.transform, d.x, 0, solidos2, c => c.bounds, tocando)) r.velocity.x = 0;
					if (Mover(r.transform, 0, d.y, solidos2, c => c.bounds, tocando)) r.velocity.y = 0;
				}
			foreach (var r in activos.SelectMany(g => g.GetComponents<Rigidbody>()))
				if (!r.isKinematic)
				{
					if (r.useGravity) r.velocity += new Vector3(0, -9.81f * dt, 0);
					Vector3 d = r.velocity * dt;
					if (Mover(r.transform, d.x, 0, solidos3, c => c.bounds, tocando)) r.velocity.x = 0;
					if (Mover(r.transform, 0, d.y, solidos3, c => c.bounds, tocando)) r.velocity.y = 0;
					// Blocking tests only x and y, so a 3D body's z move is applied without any
					// check and depth never stops it, unlike Unity's 3D physics.
					r.transform.position += new Vector3(0, 0, d.z);
				}
			var c2 = activos.SelectMany(g => g.GetComponents<Collider2D>()).Where(c => c.enabled).ToList();
			var c3 = activos.SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled).ToList();
			var ahora = new HashSet<KeyValuePair<Behaviour, Behaviour>>(tocando);
			Pares(c2, c => c.bounds, c => c.attachedRigidbody, ahora);
			Pares(c3, c => c.bounds, c => c.attachedRigidbody, ahora);
			foreach (var p in ahora) Avisar(p.Key, p.Value, contactos.Contains(p) || contactos.Contains(new KeyValuePair<Behaviour, Behaviour>(p.Value, p.Key)) ? "Stay" : "Enter");
			foreach (var p in contactos)
				if (!ahora.Contains(p) && !ahora.Contains(new KeyValuePair<Behaviour, Behaviour>(p.Value, p.Key)) && !p.Key.destruido && !p.Value.destruido
					&& p.Key.enabled && p.Value.enabled && p.Key.gameObject.activeInHierarchy && p.Value.gameObject.activeInHierarchy)
					Avisar(p.Key, p.Value, "Exit");
			contactos = ahora;
		}

		static bool Solapan(Bounds a, Bounds b) { return a.min.x < b.max.x && a.max.x > b.min.x && a.min.y < b.max.y && a.max.y > b.min.y; }

		/// <summary>A body's step along one axis; it stops short of a solid (non-trigger) collider it was not already inside,
		/// and the two are in contact. True when blocked.</summary>
		static bool Mover<T>(Transform cuerpo, float dx, float dy, List<T> solidos, System.Func<T, Bounds> caja, HashSet<KeyValuePair<Behaviour, Behaviour>> tocando) where T : Behaviour
		{
			if (dx == 0 && dy == 0) return false;
			var propios = solidos.Where(c => c.transform.IsChildOf(cuerpo)).ToList();
			var otros = solidos.Where(c => !c.transform.IsChildOf(cuerpo)).ToList();
			var antes = propios.Select(caja).ToList();
			cuerpo.position += new Vector3(dx, dy, 0);
			bool bloqueado = false;
			for (int i = 0; i < propios.Count; i++)
			{
				Bounds b = caja(propios[i]);
				foreach (var o in otros)
				{
					Bounds ob = caja(o);
					if (Solapan(b, ob) && !Solapan(antes[i], ob)) { bloqueado = true; tocando.Add(new KeyValuePair<Behaviour, Behaviour>(propios[i], o)); }
				}
			}
			if (bloqueado) cuerpo.position -= new Vector3(dx, dy, 0);
			return bloqueado;
		}

		static void Pares<T>(List<T> cs, System.Func<T, Bounds> caja, System.Func<T, Component> cuerpo, HashSet<KeyValuePair<Behaviour, Behaviour>> ahora) where T : Behaviour
		{
			var cajas = cs.Select(caja).ToList();
			for (int i = 0; i < cs.Count; i++)
				for (int j = i + 1; j < cs.Count; j++)
				{
					if (cs[i].gameObject == cs[j].gameObject) continue;
					if (cuerpo(cs[i]) == cuerpo(cs[j])) continue;
					if (cajas[i].Intersects(cajas[j]) && !ahora.Contains(new KeyValuePair<Behaviour, Behaviour>(cs[j], cs[i])))
						ahora.Add(new KeyValuePair<Behaviour, Behaviour>(cs[i], cs[j]));
				}
		}

		static void Avisar(Behaviour a, Behaviour b, string fase)
		{
			if (a.destruido || b.destruido) return;
			bool dosD = a is Collider2D;
			bool gatillo = dosD ? ((Collider2D)a).isTrigger || ((Collider2D)b).isTrigger : ((Collider)a).isTrigger || ((Collider)b).isTrigger;
			string nombre = "On" + (gatillo ? "Trigger" : "Collision") + fase + (dosD ? "2D" : "");
			A(a, b, nombre, gatillo, dosD);
			A(b, a, nombre, gatillo, dosD);
		}

		static void A(Behaviour yo, Behaviour otro, string nombre, bool gatillo, bool dosD)
		{
			if (yo.destruido || otro.destruido || !yo.gameObject.activeInHierarchy) return;
			// OnCollision messages between 3D colliders get null here, where Unity passes a
			// Collision instance.
			object dato = gatillo ? (object)otro : dosD ? new Collision2D { collider = (Collider2D)otro } : null;
			foreach (var s in yo.gameObject.componentes.OfType<MonoBehaviour>().ToList())
				Engine.Mensaje(s, nombre, dato, true);
		}
	}
}
