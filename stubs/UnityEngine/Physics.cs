// Stands in for the Unity engine's physics and cameras. Rigidbodies move by their velocities (gravity and
// forces change them, 2D bodies turn about their centre of mass); colliders overlap as world-space boxes (a
// circle with a box exactly) and send the trigger / collision messages, a 2D pair only with a moving body
// in it, as in Box2D; raycasts and mouse picking test those shapes; cameras convert between screen,
// viewport and world points. The only contacts solved are wheels: a 2D circle of a moving body rests on
// and rolls over the 2D boxes of static and kinematic bodies; other bodies pass through each other.
// Joints are not solved: a 2D body under a moving 2D body (a wheel under its bike) moves with it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }
	public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezeRotation = 4, FreezePosition = 3, FreezeAll = 7 }

	public class Rigidbody : Component
	{
		internal Vector3 m_force, m_torque;
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public float mass { get; set; } = 1f;
		public bool useGravity { get; set; } = true;
		public bool isKinematic { get; set; }
		public RigidbodyInterpolation interpolation { get; set; }

		public void AddForce(Vector3 force) { m_force += force; }
		public void AddForce(float x, float y, float z) { m_force += new Vector3(x, y, z); }
		public void AddRelativeTorque(float x, float y, float z) { m_torque += transform.rotation * new Vector3(x, y, z); }
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius) { AddExplosionForce(explosionForce, explosionPosition, explosionRadius, 0f); }
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 p = transform.position;
			float dist = Vector3.Distance(p, explosionPosition);
			if (explosionRadius > 0f && dist > explosionRadius) return;
			float k = explosionRadius > 0f ? 1f - dist / explosionRadius : 1f;
			m_force += (p - (explosionPosition - Vector3.up * upwardsModifier)).normalized * explosionForce * k;
		}

		internal void Step(float dt)
		{
			if (!isKinematic)
			{
				if (useGravity) velocity += Physics.gravity * dt;
				velocity += m_force / mass * dt;
				angularVelocity += m_torque / mass * dt;
				transform.position += velocity * dt;
				float a = angularVelocity.magnitude * dt * Mathf.Rad2Deg;
				if (a > 0f) transform.rotation = Quaternion.AngleAxis(a, angularVelocity.normalized) * transform.rotation;
			}
			m_force = m_torque = Vector3.zero;
		}
	}

	public sealed class Rigidbody2D : Component
	{
		internal Vector2 m_force;
		internal float m_torque;
		public Vector2 velocity { get; set; }
		public float angularVelocity { get; set; }
		public float mass { get; set; } = 1f;
		public float gravityScale { get; set; } = 1f;
		public bool isKinematic { get; set; }
		public RigidbodyConstraints2D constraints { get; set; }
		public Vector2 centerOfMass { get; set; }
		public Vector2 position { get { return transform.position; } }

		public void AddForce(Vector2 force) { m_force += force; }
		public void AddTorque(float torque) { m_torque += torque; }

		internal void Step(float dt)
		{
			if (Mover() == this)
			{
				Vector2 v = velocity + Physics2D.gravity * (gravityScale * dt) + m_force * (dt / mass);
				float w = angularVelocity + m_torque * Mathf.Rad2Deg * dt / mass;
				if ((constraints & RigidbodyConstraints2D.FreezePositionX) != 0) v.x = 0f;
				if ((constraints & RigidbodyConstraints2D.FreezePositionY) != 0) v.y = 0f;
				if ((constraints & RigidbodyConstraints2D.FreezeRotation) != 0) w = 0f;
				velocity = v;
				angularVelocity = w;
				Vector3 move = v * dt, com = transform.TransformPoint(centerOfMass) + move;
				transform.position += move;
				if (w != 0f)
				{
					Quaternion q = Quaternion.AngleAxis(w * dt, Vector3.forward);
					transform.rotation = q * transform.rotation;
					transform.position = com + q * (transform.position - com);
				}
			}
			m_force = Vector2.zero;
			m_torque = 0f;
		}

		// The body that moves this one: itself, or the outermost moving body above it. Null while kinematic.
		internal Rigidbody2D Mover()
		{
			if (isKinematic) return null;
			Rigidbody2D mover = this;
			for (Transform t = transform.parent; t != null; t = t.parent)
			{
				Rigidbody2D r = t.GetComponent<Rigidbody2D>();
				if (r != null && !r.isKinematic) mover = r;
			}
			return mover;
		}

		// Unity works the inertia out from the body's colliders and its mass: here from their boxes about the
		// centre of mass.
		float Inertia()
		{
			if ((constraints & RigidbodyConstraints2D.FreezeRotation) != 0) return float.PositiveInfinity;
			Vector3 com = transform.TransformPoint(centerOfMass);
			float area = 0f, moment = 0f;
			foreach (Collider2D c in GetComponentsInChildren<Collider2D>())
			{
				if (c.isTrigger || c.GetComponentInParent<Rigidbody2D>() != this) continue;
				Vector3 s = c.bounds.size, d = c.bounds.center - com;
				area += s.x * s.y;
				moment += s.x * s.y * ((s.x * s.x + s.y * s.y) / 12f + d.x * d.x + d.y * d.y);
			}
			return mass * (area > 0f ? moment / area : 1f);
		}

		// A contact at a world point, the normal pointing out of the surface: the velocity into the surface
		// there is taken away (no bounce, no friction) and the body moves out of it but for a sliver, as Box2D
		// leaves it.
		internal void Push(Vector2 point, Vector2 normal, float depth)
		{
			float inertia = Inertia(), w = angularVelocity * Mathf.Deg2Rad;
			Vector2 r = point - (Vector2)transform.TransformPoint(centerOfMass);
			float vn = Vector2.Dot(velocity + new Vector2(-w * r.y, w * r.x), normal), rn = r.x * normal.y - r.y * normal.x;
			if (vn < 0f)
			{
				float j = -vn / (1f / mass + rn * rn / inertia);
				velocity += normal * (j / mass);
				angularVelocity += rn * j / inertia * Mathf.Rad2Deg;
			}
			if (depth > Physics2D.Sliver) transform.position += (Vector3)(normal * (depth - Physics2D.Sliver));
		}
	}

	public class Collider : Component, ICloneFixup
	{
		internal HashSet<Component> m_touching = new HashSet<Component>(ReferenceEqualityComparer.Instance);
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public Bounds bounds { get { return World(); } }
		internal virtual Bounds World() { return Physics.Box(transform, Vector3.zero, Vector3.one); }
		void ICloneFixup.AfterClone() { m_touching = new HashSet<Component>(ReferenceEqualityComparer.Instance); }
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		internal override Bounds World() { return Physics.Box(transform, center, size); }
	}

	public sealed class WheelCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		public float suspensionDistance { get; set; } = 0.3f;
		public float steerAngle { get; set; }
		public float rpm { get { return 0f; } }
		internal override Bounds World() { return Physics.Box(transform, center, Vector3.one * (radius * 2f)); }
		public bool GetGroundHit(out WheelHit hit)
		{
			hit = new WheelHit();
			RaycastHit h;
			return Physics.Raycast(transform.TransformPoint(center), -transform.up, out h, suspensionDistance + radius);
		}
	}

	public struct WheelHit { }

	public class Collider2D : Behaviour, ICloneFixup
	{
		internal HashSet<Component> m_touching = new HashSet<Component>(ReferenceEqualityComparer.Instance);
		public bool isTrigger { get; set; }
		public Vector2 offset { get; set; }
		public Bounds bounds { get { return World(); } }
		internal virtual Bounds World() { return Physics.Box(transform, offset, new Vector3(1f, 1f, 0f)); }
		void ICloneFixup.AfterClone() { m_touching = new HashSet<Component>(ReferenceEqualityComparer.Instance); }
	}

	public sealed class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = Vector2.one;
		internal override Bounds World() { return Physics.Box(transform, offset, size); }

		// How a circle overlaps this box: the box's point nearest to it, the normal out of the box, the depth.
		internal bool Touch(CircleCollider2D circle, out Vector2 point, out Vector2 normal, out float depth)
		{
			Vector3 cs = circle.transform.lossyScale, bs = transform.lossyScale;
			float r = circle.radius * Mathf.Max(Mathf.Abs(cs.x), Mathf.Abs(cs.y));
			Vector2 c = circle.transform.TransformPoint(circle.offset), l = (Vector2)transform.InverseTransformPoint(c) - offset, h = size * 0.5f;
			Vector2 q = new Vector2(Mathf.Clamp(l.x, -h.x, h.x), Mathf.Clamp(l.y, -h.y, h.y)), side = Vector2.zero;
			bool inside = q.x == l.x && q.y == l.y;
			if (inside)	// the centre is in the box: out through the nearest side
			{
				if ((h.x - Mathf.Abs(l.x)) * Mathf.Abs(bs.x) < (h.y - Mathf.Abs(l.y)) * Mathf.Abs(bs.y)) { q.x = Mathf.Sign(l.x) * h.x; side = new Vector2(Mathf.Sign(l.x), 0f); }
				else { q.y = Mathf.Sign(l.y) * h.y; side = new Vector2(0f, Mathf.Sign(l.y)); }
			}
			point = transform.TransformPoint(q + offset);
			Vector2 d = c - point;
			normal = inside ? (Vector2)(transform.rotation * side) : d / d.magnitude;
			depth = inside ? r + d.magnitude : r - d.magnitude;
			return depth >= 0f;
		}
	}

	public sealed class CircleCollider2D : Collider2D
	{
		public float radius { get; set; } = 0.5f;
		internal override Bounds World()
		{
			Vector3 s = transform.lossyScale;
			float d = 2f * radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y));
			return new Bounds(transform.TransformPoint(offset), new Vector3(d, d, 0f));
		}
	}

	// Collision / Collision2D describe the other object; gameObject and transform are its rigidbody's when it has one, as in Unity.
	public class Collision
	{
		internal Collider m_collider;
		internal Rigidbody m_body;
		public Collider collider { get { return m_collider; } }
		public Rigidbody rigidbody { get { return m_body; } }
		public Transform transform { get { return m_body != null ? m_body.transform : m_collider.transform; } }
		public GameObject gameObject { get { return m_body != null ? m_body.gameObject : m_collider.gameObject; } }
	}

	public class Collision2D
	{
		internal Collider2D m_collider;
		internal Rigidbody2D m_body;
		public Collider2D collider { get { return m_collider; } }
		public Transform transform { get { return m_body != null ? m_body.transform : m_collider.transform; } }
		public GameObject gameObject { get { return m_body != null ? m_body.gameObject : m_collider.gameObject; } }
	}

	public class Joint : Component { }
	public sealed class HingeJoint : Joint { }
	public class Joint2D : Behaviour { }
	public class AnchoredJoint2D : Joint2D { }
	public sealed class WheelJoint2D : AnchoredJoint2D
	{
		public JointSuspension2D suspension { get; set; } = new JointSuspension2D { angle = 90f };
	}
	public struct JointSuspension2D { public float angle { get; set; } }

	public struct RaycastHit
	{
		internal Collider m_collider;
		public Vector3 point { get; set; }
		public float distance { get; set; }
		public Collider collider { get { return m_collider; } }
		public Rigidbody rigidbody { get { return m_collider != null ? m_collider.GetComponentInParent<Rigidbody>() : null; } }
		public Transform transform { get { Rigidbody r = rigidbody; return r != null ? r.transform : m_collider != null ? m_collider.transform : null; } }
	}

	public struct RaycastHit2D
	{
		internal Collider2D m_collider;
		public Vector2 point { get; set; }
		public float distance { get; set; }
		public Collider2D collider { get { return m_collider; } }
		public Transform transform
		{
			get
			{
				Rigidbody2D r = m_collider != null ? m_collider.GetComponentInParent<Rigidbody2D>() : null;
				return r != null ? r.transform : m_collider != null ? m_collider.transform : null;
			}
		}
		public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
	}

	public struct Bounds
	{
		public Vector3 center { get; set; }
		public Vector3 extents { get; set; }
		public Bounds(Vector3 center, Vector3 size) : this() { this.center = center; extents = size * 0.5f; }
		public Vector3 size { get { return extents * 2f; } set { extents = value * 0.5f; } }
		public Vector3 min { get { return center - extents; } }
		public Vector3 max { get { return center + extents; } }
		public bool Contains(Vector3 p)
		{
			Vector3 a = min, b = max;
			return p.x >= a.x && p.x <= b.x && p.y >= a.y && p.y <= b.y && p.z >= a.z && p.z <= b.z;
		}
		public bool Intersects(Bounds o)
		{
			Vector3 a = min, b = max, c = o.min, d = o.max;
			return a.x <= d.x && b.x >= c.x && a.y <= d.y && b.y >= c.y && a.z <= d.z && b.z >= c.z;
		}
		// Slab test; distance is where the ray enters the box (negative when it starts inside).
		public bool IntersectRay(Ray ray, out float distance)
		{
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, dir = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			float t0 = float.NegativeInfinity, t1 = float.PositiveInfinity;
			distance = 0f;
			for (int i = 0; i < 3; i++)
			{
				if (dir[i] == 0f)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) return false;
					continue;
				}
				float a = (lo[i] - o[i]) / dir[i], b = (hi[i] - o[i]) / dir[i];
				t0 = Math.Max(t0, Math.Min(a, b));
				t1 = Math.Min(t1, Math.Max(a, b));
			}
			if (t1 < 0f || t0 > t1) return false;
			distance = t0;
			return true;
		}
	}

	public static partial class Physics
	{
		public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, Mathf.Infinity); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) { return Raycast(new Ray(origin, direction), out hitInfo, maxDistance); }
		// Nearest collider box the ray enters within maxDistance (boxes holding the origin are not hit, as in Unity).
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (Component c in Colliders(false))
			{
				Bounds b = ((Collider)c).bounds;
				float d;
				if (b.Contains(ray.origin) || !b.IntersectRay(ray, out d) || d > maxDistance || found && d >= hitInfo.distance) continue;
				hitInfo = new RaycastHit { m_collider = (Collider)c, point = ray.GetPoint(d), distance = d };
				found = true;
			}
			return found;
		}

		// World-space box of a local box (center, size) under a transform's rotation and scale.
		internal static Bounds Box(Transform t, Vector3 center, Vector3 size)
		{
			Vector3 s = Vector3.Scale(t.lossyScale, size) * 0.5f;
			Quaternion q = t.rotation;
			Vector3 a = q * new Vector3(s.x, 0f, 0f), b = q * new Vector3(0f, s.y, 0f), c = q * new Vector3(0f, 0f, s.z);
			Vector3 e = new Vector3(Mathf.Abs(a.x) + Mathf.Abs(b.x) + Mathf.Abs(c.x), Mathf.Abs(a.y) + Mathf.Abs(b.y) + Mathf.Abs(c.y), Mathf.Abs(a.z) + Mathf.Abs(b.z) + Mathf.Abs(c.z));
			return new Bounds(t.TransformPoint(center), e * 2f);
		}

		static HashSet<Component> Touching(Component c) { return c is Collider ? ((Collider)c).m_touching : ((Collider2D)c).m_touching; }
		static Bounds BoundsOf(Component c) { return c is Collider ? ((Collider)c).bounds : ((Collider2D)c).bounds; }
		static bool IsTrigger(Component c) { return c is Collider ? ((Collider)c).isTrigger : ((Collider2D)c).isTrigger; }
		static Component BodyOf(Component c) { return c is Collider ? (Component)c.GetComponentInParent<Rigidbody>() : c.GetComponentInParent<Rigidbody2D>(); }
		static bool Dynamic(Component body) { return body is Rigidbody ? !((Rigidbody)body).isKinematic : body is Rigidbody2D && !((Rigidbody2D)body).isKinematic; }
		static bool Live(Component c)
		{
			return !c.m_destroyed && c.gameObject.activeInHierarchy && (c is Collider ? ((Collider)c).enabled : ((Behaviour)c).enabled);
		}

		// The enabled colliders on active objects (2D or 3D); the others forget their contacts.
		internal static List<Component> Colliders(bool flat)
		{
			List<Component> list = new List<Component>();
			foreach (GameObject go in Engine.SceneObjects())
				foreach (Component c in go.m_components)
					if (flat ? c is Collider2D : c is Collider)
					{
						if (Live(c)) list.Add(c);
						else Touching(c).Clear();
					}
			return list;
		}

		static partial void OnFixedStep(float dt)
		{
			foreach (GameObject go in Engine.SceneObjects())
				if (go.activeInHierarchy)
					foreach (Component c in go.m_components.ToArray())
					{
						if (c.m_destroyed) continue;
						if (c is Rigidbody) ((Rigidbody)c).Step(dt);
						else if (c is Rigidbody2D) ((Rigidbody2D)c).Step(dt);
					}
			Contacts(Colliders(false), false);
			List<Component> flat = Colliders(true);
			Contacts(flat, true);
			// The wheels (circles of moving bodies) and the ground (boxes of static and kinematic bodies) they rest on.
			List<KeyValuePair<CircleCollider2D, Rigidbody2D>> wheels = new List<KeyValuePair<CircleCollider2D, Rigidbody2D>>();
			List<BoxCollider2D> ground = new List<BoxCollider2D>();
			foreach (Component c in flat)
			{
				if (((Collider2D)c).isTrigger || !Live(c)) continue;
				Rigidbody2D body = c is CircleCollider2D ? c.GetComponentInParent<Rigidbody2D>() : null;
				if (body != null) body = body.Mover();
				if (body != null) wheels.Add(new KeyValuePair<CircleCollider2D, Rigidbody2D>((CircleCollider2D)c, body));
				else if (c is BoxCollider2D && !Dynamic(BodyOf(c))) ground.Add((BoxCollider2D)c);
			}
			for (int pass = 0; pass < 4; pass++)
				foreach (KeyValuePair<CircleCollider2D, Rigidbody2D> wheel in wheels)
					foreach (BoxCollider2D box in ground)
					{
						Vector2 p, n;
						float depth;
						if (box.Touch(wheel.Key, out p, out n, out depth)) wheel.Value.Push(p, n, depth);
					}
		}

		static void Contacts(List<Component> cols, bool flat)
		{
			HashSet<Component> live = new HashSet<Component>(cols, ReferenceEqualityComparer.Instance);
			foreach (Component c in cols) Touching(c).RemoveWhere(x => !live.Contains(x));
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++)
				{
					Component a = cols[i], b = cols[j];
					if (!Live(a) || !Live(b)) continue;
					Component ra = BodyOf(a), rb = BodyOf(b);
					bool trig = IsTrigger(a) || IsTrigger(b);
					if ((object)ra == (object)rb || (flat || !trig) && !Dynamic(ra) && !Dynamic(rb)) continue;
					Bounds ba = BoundsOf(a), bb = BoundsOf(b);
					bool touch = flat ? Overlap(a, b, ba, bb) && Overlap(b, a, bb, ba) : ba.Intersects(bb);
					bool was = Touching(a).Contains(b);
					if (!touch && !was) continue;
					if (touch) { Touching(a).Add(b); Touching(b).Add(a); }
					else { Touching(a).Remove(b); Touching(b).Remove(a); }
					string msg = (trig ? "OnTrigger" : "OnCollision") + (!was ? "Enter" : touch ? "Stay" : "Exit") + (flat ? "2D" : "");
					Send(a, ra, b, rb, msg, trig, flat);
					Send(b, rb, a, ra, msg, trig, flat);
				}
		}

		// 2D overlap: a circle with a box exactly, other pairs by their world boxes.
		static bool Overlap(Component a, Component b, Bounds ba, Bounds bb)
		{
			Vector2 p, n;
			float depth;
			if (a is CircleCollider2D && b is BoxCollider2D) return ((BoxCollider2D)b).Touch((CircleCollider2D)a, out p, out n, out depth);
			return ba.min.x <= bb.max.x && ba.max.x >= bb.min.x && ba.min.y <= bb.max.y && ba.max.y >= bb.min.y;
		}

		// The message goes to the collider's object and to its rigidbody's object; the argument describes the other.
		static void Send(Component self, Component body, Component other, Component otherBody, string msg, bool trig, bool flat)
		{
			object arg = trig ? (object)other : flat ? (object)new Collision2D { m_collider = (Collider2D)other, m_body = (Rigidbody2D)otherBody } : new Collision { m_collider = (Collider)other, m_body = (Rigidbody)otherBody };
			Engine.SendTo(self.gameObject, msg, arg);
			if (body != null && body.gameObject != self.gameObject) Engine.SendTo(body.gameObject, msg, arg);
		}

		// OnMouse* target: the nearest 3D collider on the main camera's ray, else a 2D collider under the point.
		static partial void OnPick(Vector3 screenPoint, ref GameObject hit)
		{
			Camera cam = Camera.main;
			if (cam == null) return;
			Ray ray = cam.ScreenPointToRay(screenPoint);
			RaycastHit h;
			if (Raycast(ray, out h)) { hit = h.collider.gameObject; return; }
			float best = float.MaxValue;
			foreach (Component c in Colliders(true))
			{
				Bounds b = ((Collider2D)c).bounds;
				float d = ray.direction.z == 0f ? 0f : (b.center.z - ray.origin.z) / ray.direction.z;
				Vector3 p = ray.GetPoint(d);
				if (d >= 0f && d < best && p.x >= b.min.x && p.x <= b.max.x && p.y >= b.min.y && p.y <= b.max.y) { best = d; hit = c.gameObject; }
			}
		}
	}

	public static class Physics2D
	{
		public static Vector2 gravity { get; set; } = new Vector2(0f, -9.81f);
		internal const float Sliver = 0.01f;	// how deep a resting wheel stays in the ground (it keeps touching)

		// Nearest 2D collider along the ray within distance; a collider holding the origin is hit at 0, as in
		// Unity. A box is tested in its own frame (a turned box is hit where it lies), a circle by its box.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
		{
			RaycastHit2D hit = new RaycastHit2D();
			bool found = false;
			foreach (Component c in Physics.Colliders(true))
			{
				BoxCollider2D box = c as BoxCollider2D;
				Transform t = box != null ? box.transform : null;
				Vector3 o = t != null ? t.InverseTransformPoint(origin) : (Vector3)origin, e = t != null ? t.InverseTransformPoint(origin + direction) : (Vector3)(origin + direction);
				Ray ray = new Ray(new Vector3(o.x, o.y, 0f), new Vector3(e.x - o.x, e.y - o.y, 0f));
				Bounds b = box != null ? new Bounds(box.offset, box.size) : ((Collider2D)c).bounds;
				b = new Bounds(new Vector3(b.center.x, b.center.y, 0f), new Vector3(b.size.x, b.size.y, 1f));
				float d;
				if (!b.IntersectRay(ray, out d)) continue;
				Vector3 p = ray.GetPoint(Mathf.Max(d, 0f));
				if (t != null) p = t.TransformPoint(p);
				d = Vector2.Distance(p, origin);
				if (d > distance || found && d >= hit.distance) continue;
				hit = new RaycastHit2D { m_collider = (Collider2D)c, point = p, distance = d };
				found = true;
			}
			return hit;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public float orthographicSize { get; set; } = 5f;
		public bool orthographic { get; set; }
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		// The first enabled camera on an active object tagged MainCamera, else the first such camera.
		public static Camera main
		{
			get
			{
				Camera first = null;
				foreach (Camera c in FindObjectsOfType<Camera>())
				{
					if (c.CompareTag("MainCamera")) return c;
					if ((object)first == null) first = c;
				}
				return first;
			}
		}

		// Half width and height of the view at distance z in front of the camera.
		Vector2 Half(float z)
		{
			float h = orthographic ? orthographicSize : z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			return new Vector2(h * aspect, h);
		}

		// Screen points: pixels from the bottom-left corner, z = distance in front of the camera.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector2 h = Half(position.z);
			Vector3 local = new Vector3((position.x / Screen.width * 2f - 1f) * h.x, (position.y / Screen.height * 2f - 1f) * h.y, position.z);
			return transform.position + transform.rotation * local;
		}
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			Vector2 h = Half(l.z);
			return new Vector3((l.x / h.x + 1f) * 0.5f * Screen.width, (l.y / h.y + 1f) * 0.5f * Screen.height, l.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 position) { return ScreenToWorldPoint(new Vector3(position.x * Screen.width, position.y * Screen.height, position.z)); }
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 s = WorldToScreenPoint(position);
			return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z);
		}
		// From the near clip plane, through the screen point.
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 o = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			return new Ray(o, orthographic ? transform.forward : o - transform.position);
		}
	}
}
