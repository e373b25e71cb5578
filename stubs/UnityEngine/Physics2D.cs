// Stand-in for the engine's 2D physics, as far as the game uses it: circle and box colliders with
// offsets and layers, Rigidbody2D moving by its velocity (gravity for falling bodies), overlap tests
// each fixed step sending OnTriggerEnter2D/Stay/Exit and OnCollisionEnter2D/Exit, OnMouseUp on a
// touched collider, and the queries the game makes. No contact response.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 offset = Vector2.zero;
		public Rigidbody2D attachedRigidbody { get { return gameObject.GetComponentInParent<Rigidbody2D>(); } }
		internal Vector2 Center { get { return transform.TransformPoint(offset); } }
		internal float Scale { get { Vector3 s = transform.lossyScale; return Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y)); } }
		public Bounds bounds
		{
			get
			{
				BoxCollider2D box = this as BoxCollider2D;
				Vector2 half = box != null ? box.HalfSize : Vector2.one * ((CircleCollider2D)this).radius * Scale;
				return new Bounds(Center, new Vector3(half.x * 2f, half.y * 2f, 0f));
			}
		}
	}

	public struct Bounds
	{
		public Vector3 center, extents;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size * 0.5f; }
		public Vector3 size { get { return extents * 2f; } }
		public Vector3 min { get { return center - extents; } }
		public Vector3 max { get { return center + extents; } }
	}

	public sealed class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
		public Vector2 center { get { return offset; } set { offset = value; } }
	}

	public sealed class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;
		public Vector2 center { get { return offset; } set { offset = value; } }
		internal Vector2 HalfSize { get { Vector3 s = transform.lossyScale; return new Vector2(Mathf.Abs(size.x * s.x), Mathf.Abs(size.y * s.y)) * 0.5f; } }
	}

	public enum ForceMode2D { Force, Impulse }

	public sealed class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
		public float gravityScale = 1f;
		public float mass = 1f;
		public bool fixedAngle;
		public Vector2 position { get { return transform.position; } set { transform.position = new Vector3(value.x, value.y, transform.position.z); } }
		public void MovePosition(Vector2 p) { position = p; }
		public void AddForce(Vector2 force) { velocity += force / mass * Time.fixedDeltaTime; }
		public void AddForce(Vector2 force, ForceMode2D mode) { velocity += mode == ForceMode2D.Impulse ? force / mass : force / mass * Time.fixedDeltaTime; }
		public void AddForceAtPosition(Vector2 force, Vector2 position) { AddForce(force); }
	}

	public struct ContactPoint2D
	{
		public Vector2 point;
		public Vector2 normal;
	}

	public class Collision2D
	{
		public Collider2D collider;
		public ContactPoint2D[] contacts;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Vector2 point;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
	}

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2(0f, -9.81f);
		static readonly List<Collider2D> colliders = new List<Collider2D>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static readonly HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)>();

		internal static void Reset() { colliders.Clear(); touching.Clear(); ignoredLayers.Clear(); }
		internal static void OnComponentAdded(Component c) { Collider2D col = c as Collider2D; if (col != null) colliders.Add(col); }
		internal static void Forget(GameObject go) { colliders.RemoveAll(c => c.destroyed); }

		public static void IgnoreLayerCollision(int a, int b, bool ignore = true)
		{
			if (ignore) { ignoredLayers.Add((a, b)); ignoredLayers.Add((b, a)); }
			else { ignoredLayers.Remove((a, b)); ignoredLayers.Remove((b, a)); }
		}

		static bool Ignored(Collider2D a, Collider2D b) { return ignoredLayers.Contains((a.gameObject.layer, b.gameObject.layer)); }

		static IEnumerable<Collider2D> Live()
		{
			return colliders.Where(c => !c.destroyed && c.enabled && c.gameObject.activeInHierarchy).ToList();
		}

		/// <summary>Whether the collider overlaps a circle of this radius at point p.</summary>
		internal static bool Overlaps(Collider2D c, Vector2 p, float radius)
		{
			CircleCollider2D cc = c as CircleCollider2D;
			if (cc != null) return (c.Center - p).magnitude <= cc.radius * c.Scale + radius;
			BoxCollider2D bc = (BoxCollider2D)c;
			return (p - Closest(bc, p)).magnitude <= radius;
		}

		static Vector2 Closest(BoxCollider2D b, Vector2 p)
		{
			Vector2 ctr = b.Center, h = b.HalfSize;
			return new Vector2(Mathf.Clamp(p.x, ctr.x - h.x, ctr.x + h.x), Mathf.Clamp(p.y, ctr.y - h.y, ctr.y + h.y));
		}

		static bool Touch(Collider2D a, Collider2D b, out Vector2 normal)
		{
			normal = Vector2.up;
			CircleCollider2D ca = a as CircleCollider2D, cb = b as CircleCollider2D;
			if (ca != null && cb != null)
			{
				normal = (a.Center - b.Center).normalized;
				return (a.Center - b.Center).magnitude <= ca.radius * a.Scale + cb.radius * b.Scale;
			}
			if (ca != null || cb != null)
			{
				CircleCollider2D circle = ca ?? cb;
				BoxCollider2D box = (BoxCollider2D)(ca != null ? b : a);
				Vector2 closest = Closest(box, circle.Center);
				Vector2 d = circle.Center - closest;
				normal = d.magnitude > 1e-5f ? d.normalized : (circle.Center - box.Center).normalized;
				if (ca == null) normal = -normal;
				return d.magnitude <= circle.radius * circle.Scale;
			}
			BoxCollider2D ba = (BoxCollider2D)a, bb = (BoxCollider2D)b;
			Vector2 dc = ba.Center - bb.Center, hs = ba.HalfSize + bb.HalfSize;
			normal = Mathf.Abs(dc.x) * hs.y > Mathf.Abs(dc.y) * hs.x ? new Vector2(Mathf.Sign(dc.x), 0) : new Vector2(0, Mathf.Sign(dc.y));
			return Mathf.Abs(dc.x) <= hs.x && Mathf.Abs(dc.y) <= hs.y;
		}

		/// <summary>One fixed step: bodies move, then contacts are found and reported.</summary>
		internal static void Step(float dt)
		{
			foreach (Rigidbody2D rb in Engine.SceneObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Rigidbody2D>()))
			{
				if (!rb.isKinematic) rb.velocity += gravity * rb.gravityScale * dt;
				if (rb.velocity != Vector2.zero) rb.position = rb.position + rb.velocity * dt;
			}
			List<Collider2D> live = Live().ToList();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			List<(Collider2D, Collider2D, Vector2)> entered = new List<(Collider2D, Collider2D, Vector2)>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
				{
					Collider2D a = live[i], b = live[j];
					if (a.gameObject == b.gameObject || Ignored(a, b)) continue;
					if (a.attachedRigidbody == null && b.attachedRigidbody == null) continue;
					Vector2 normal;
					if (!Touch(a, b, out normal)) continue;
					now.Add((a, b));
					if (!touching.Contains((a, b))) entered.Add((a, b, normal));
				}
			HashSet<(Collider2D, Collider2D)> before = touching;
			touching = now;
			foreach ((Collider2D a, Collider2D b, Vector2 n) in entered) Report(a, b, n, "Enter");
			foreach ((Collider2D a, Collider2D b) in now.Where(p => !entered.Any(e => e.Item1 == p.Item1 && e.Item2 == p.Item2)).ToList())
				if (a.isTrigger || b.isTrigger) Report(a, b, Vector2.zero, "Stay");
			foreach ((Collider2D a, Collider2D b) in before.Where(p => !now.Contains(p)).ToList())
				if (!a.destroyed && !b.destroyed) Report(a, b, Vector2.zero, "Exit");
		}

		static void Report(Collider2D a, Collider2D b, Vector2 normal, string phase)
		{
			// A body that changed layer earlier in this step (a unit that died) may now be on an ignored pair.
			if (Ignored(a, b)) return;
			if (a.isTrigger || b.isTrigger)
			{
				Send(a.gameObject, "OnTrigger" + phase + "2D", b);
				Send(b.gameObject, "OnTrigger" + phase + "2D", a);
				return;
			}
			if (phase == "Stay") return;
			Send(a.gameObject, "OnCollision" + phase + "2D", new Collision2D { collider = b, contacts = new[] { new ContactPoint2D { point = a.Center, normal = normal } } });
			Send(b.gameObject, "OnCollision" + phase + "2D", new Collision2D { collider = a, contacts = new[] { new ContactPoint2D { point = b.Center, normal = -normal } } });
		}

		static void Send(GameObject go, string message, object arg)
		{
			if (!go.destroyed && go.activeInHierarchy) go.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
		}

		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layer_mask = ~0)
		{
			return Live().Where(c => (layer_mask & (1 << c.gameObject.layer)) != 0 && Overlaps(c, point, radius)).ToArray();
		}

		public static RaycastHit2D[] CircleCastAll(Vector2 origin, float radius, Vector2 direction, float distance, int layer_mask)
		{
			// The game casts with no direction: every collider under the circle.
			return OverlapCircleAll(origin, radius, layer_mask).Select(c => new RaycastHit2D { collider = c, point = origin }).ToArray();
		}
	}
}
