// Plain stand-in for the Unity 4 physics and camera (Rigidbody, colliders as boxes, overlap events,
// Raycast, Camera rays): bodies move by velocity and gravity, with no collision response. Not a physics engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1;
		public float drag;
		public float angularDrag = 0.05f;
		public bool useGravity = true;
		public bool isKinematic;
		public bool freezeRotation;
		public bool detectCollisions = true;
		public RigidbodyInterpolation interpolation;

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		public void MoveRotation(Quaternion rot) { transform.rotation = rot; }
		public void MovePosition(Vector3 pos) { transform.position = pos; }
		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z), ForceMode.Force); }
		/// <summary>
		/// Unlike Unity, which gathers a force and applies it at the next physics step, this stub
		/// changes velocity at once. Velocity read right after the call already holds the change.
		/// Force and Acceleration are scaled by fixedDeltaTime to match one step.
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode)
		{
			float dt = Time.fixedDeltaTime;
			switch (mode)
			{
				case ForceMode.Force: velocity += force * (dt / mass); break;
				case ForceMode.Acceleration: velocity += force * dt; break;
				case ForceMode.Impulse: velocity += force / mass; break;
				default: velocity += force; break;
			}
		}
		public void AddTorque(Vector3 torque) { angularVelocity += torque * (Time.fixedDeltaTime / mass); }
		public void AddTorque(float x, float y, float z) { AddTorque(new Vector3(x, y, z)); }
		// Nearly still.
		public bool IsSleeping() { return velocity.sqrMagnitude < 0.01f && angularVelocity.sqrMagnitude < 0.01f; }

		internal void Step(float dt)
		{
			if (isKinematic) return;
			if (useGravity) velocity += Physics.gravity * dt;
			if (drag > 0) velocity = velocity * (1f / (1f + drag * dt));
			transform.position = transform.position + velocity * dt;
			if (!freezeRotation && angularVelocity.sqrMagnitude > 1e-6f)
			{
				angularVelocity = angularVelocity * (1f / (1f + angularDrag * dt));
				transform.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * dt * Mathf.Rad2Deg, angularVelocity) * transform.rotation;
			}
		}
	}

	public struct Bounds
	{
		public Vector3 min, max;
		public Vector3 center { get { return (min + max) / 2; } }
		public Vector3 size { get { return max - min; } }
		public bool Intersects(Bounds b)
		{
			return min.x <= b.max.x && max.x >= b.min.x && min.y <= b.max.y && max.y >= b.min.y && min.z <= b.max.z && max.z >= b.min.z;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Material material;

		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody rb = t.GetComponent<Rigidbody>();
					if (rb != null) return rb;
				}
				return null;
			}
		}

		protected virtual Vector3 LocalCenter { get { return Vector3.zero; } }
		protected virtual Vector3 LocalExtents { get { return new Vector3(0.5f, 0.5f, 0.5f); } }

		// The box around this collider in world space.
		public Bounds bounds
		{
			get
			{
				Vector3 c = LocalCenter, e = LocalExtents;
				Bounds b = new Bounds { min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue), max = new Vector3(float.MinValue, float.MinValue, float.MinValue) };
				for (int i = 0; i < 8; i++)
				{
					Vector3 p = transform.TransformPoint(c + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z));
					b.min = new Vector3(Math.Min(b.min.x, p.x), Math.Min(b.min.y, p.y), Math.Min(b.min.z, p.z));
					b.max = new Vector3(Math.Max(b.max.x, p.x), Math.Max(b.max.y, p.y), Math.Max(b.max.z, p.z));
				}
				return b;
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		protected override Vector3 LocalCenter { get { return center; } }
		protected override Vector3 LocalExtents { get { return size / 2; } }
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		protected override Vector3 LocalCenter { get { return center; } }
		protected override Vector3 LocalExtents { get { return new Vector3(radius, radius, radius); } }
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float height = 2;
		public int direction = 1;
		protected override Vector3 LocalCenter { get { return center; } }
		protected override Vector3 LocalExtents
		{
			get
			{
				float h = Math.Max(height / 2, radius);
				return new Vector3(direction == 0 ? h : radius, direction == 1 ? h : radius, direction == 2 ? h : radius);
			}
		}
	}

	// A mesh collider is taken as a box of its object's unit size.
	public class MeshCollider : Collider
	{
		public bool convex;
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
	}

	public class Collision
	{
		public Collider collider;
		public Rigidbody rigidbody;
		public Vector3 relativeVelocity;
		public ContactPoint[] contacts;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint(float d) { return origin + direction * d; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
		public Transform transform { get { return collider ? collider.transform : null; } }
		public Rigidbody rigidbody { get { return collider ? collider.attachedRigidbody : null; } }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		static readonly HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

		internal static void Step(float dt)
		{
			foreach (Rigidbody rb in Engine.Live<Rigidbody>()) if (!rb.destroyed) rb.Step(dt);
			List<Collider> all = Engine.Live<Collider>().Where(c => c.enabled).ToList();
			Rigidbody[] bodies = all.Select(c => c.attachedRigidbody).ToArray();
			Bounds[] boxes = all.Select(c => c.bounds).ToArray();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Rigidbody ra = bodies[i], rb = bodies[j];
					if (ra == null && rb == null || ra != null && ra == rb) continue;
					if (ra != null && !ra.detectCollisions || rb != null && !rb.detectCollisions) continue;
					if (boxes[i].Intersects(boxes[j])) now.Add(Tuple.Create(all[i], all[j]));
				}
			foreach (Tuple<Collider, Collider> p in now)
			{
				if (!Meets(p)) continue;
				bool trigger = p.Item1.isTrigger || p.Item2.isTrigger;
				// A pair that stays touching gets only OnTriggerStay. Unity also sends
				// OnCollisionStay on every physics step while non-trigger colliders touch, which
				// this stub never does.
				if (touching.Contains(p)) { if (trigger) Send(p, "OnTriggerStay"); }
				else Send(p, trigger ? "OnTriggerEnter" : "OnCollisionEnter");
			}
			foreach (Tuple<Collider, Collider> p in touching)
				if (!now.Contains(p) && p.Item1 && p.Item2)
					Send(p, p.Item1.isTrigger || p.Item2.isTrigger ? "OnTriggerExit" : "OnCollisionExit");
			touching.Clear();
			foreach (Tuple<Collider, Collider> p in now) if (p.Item1 && p.Item2) touching.Add(p);
		}

		static bool Meets(Tuple<Collider, Collider> p)
		{
			return p.Item1 && p.Item2 && p.Item1.gameObject.activeInHierarchy && p.Item2.gameObject.activeInHierarchy;
		}

		// Sent to every script on both objects, as Unity does.
		static void Send(Tuple<Collider, Collider> p, string message)
		{
			Deliver(p.Item1, p.Item2, message);
			if (Meets(p)) Deliver(p.Item2, p.Item1, message);
		}

		static void Deliver(Collider self, Collider other, string message)
		{
			object arg = other;
			if (message.StartsWith("OnCollision"))
			{
				Rigidbody ro = other.attachedRigidbody, rs = self.attachedRigidbody;
				Bounds a = self.bounds, b = other.bounds;
				Vector3 lo = new Vector3(Math.Max(a.min.x, b.min.x), Math.Max(a.min.y, b.min.y), Math.Max(a.min.z, b.min.z));
				Vector3 hi = new Vector3(Math.Min(a.max.x, b.max.x), Math.Min(a.max.y, b.max.y), Math.Min(a.max.z, b.max.z));
				// Unity reports the real contact points and surface normals. This stub gives one
				// contact at the middle of the two boxes' overlap, with its normal pointing from
				// the other box's center toward this one's.
				arg = new Collision
				{
					collider = other,
					rigidbody = ro,
					relativeVelocity = (ro != null ? ro.velocity : Vector3.zero) - (rs != null ? rs.velocity : Vector3.zero),
					contacts = new[] { new ContactPoint { point = (lo + hi) / 2, normal = (a.center - b.center).normalized } }
				};
			}
			foreach (MonoBehaviour mb in self.gameObject.components.OfType<MonoBehaviour>().ToList())
				if (!mb.destroyed && self.gameObject.activeInHierarchy) Engine.Call(mb, message, arg);
		}

		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity); }
		/// <summary>
		/// Unity's overloads without a mask use the default raycast layers, which leave out the
		/// Ignore Raycast layer. Here the mask is -1, so every layer can be hit.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance) { return Raycast(ray, out hit, distance, -1); }
		// The nearest collider whose box the ray enters.
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask)
		{
			hit = new RaycastHit();
			float best = distance;
			foreach (Collider c in Engine.Live<Collider>())
			{
				if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
				float t;
				if (Enter(ray, c.bounds, out t) && t <= best)
				{
					best = t;
					hit = new RaycastHit { collider = c, distance = t, point = ray.GetPoint(t) };
				}
			}
			return hit.collider != null;
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance)
		{
			RaycastHit hit;
			return Raycast(new Ray(origin, direction), out hit, distance);
		}

		static bool Enter(Ray r, Bounds b, out float t)
		{
			float tmin = float.MinValue, tmax = float.MaxValue;
			float[] o = { r.origin.x, r.origin.y, r.origin.z }, d = { r.direction.x, r.direction.y, r.direction.z };
			float[] lo = { b.min.x, b.min.y, b.min.z }, hi = { b.max.x, b.max.y, b.max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) { t = 0; return false; }
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				tmin = Math.Max(tmin, Math.Min(t1, t2));
				tmax = Math.Min(tmax, Math.Max(t1, t2));
			}
			t = tmin;
			return tmax >= tmin && tmin > 0;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public int cullingMask = -1;
		public float depth;
		public static Camera current;

		public static Camera main
		{
			get { return Engine.Live<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera"); }
		}

		float TanHalf { get { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }

		/// <summary>
		/// Unity starts this ray on the camera's near clip plane. Here it starts at the camera's
		/// position, with the direction taken from fieldOfView and the screen's aspect.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			float nx = (p.x / Screen.width * 2 - 1) * TanHalf * Aspect, ny = (p.y / Screen.height * 2 - 1) * TanHalf;
			return new Ray(transform.position, transform.rotation * new Vector3(nx, ny, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (w - transform.position);
			if (Math.Abs(l.z) < 1e-6f) l.z = 1e-6f;
			return new Vector3((l.x / (l.z * TanHalf * Aspect) + 1) / 2 * Screen.width, (l.y / (l.z * TanHalf) + 1) / 2 * Screen.height, l.z);
		}
	}
}
