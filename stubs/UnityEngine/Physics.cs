// Stand-in for the Unity engine (UnityEngine): bodies, box colliders, trigger and collision enter,
// the raycast and the orthographic camera. No gravity and no collision response.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public bool isKinematic;

		/// <summary>A push over one physics step: velocity += force / mass × step.</summary>
		public void AddForce(Vector3 force) { velocity = velocity + force / mass * Engine.Step; }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
	}

	/// <summary>An axis-aligned box centred on the object's position: size × |localScale|.</summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);

		internal Vector3 Half()
		{
			Vector3 s = transform.localScale;
			return new Vector3(size.x * Math.Abs(s.x), size.y * Math.Abs(s.y), size.z * Math.Abs(s.z)) / 2;
		}

		internal bool Overlaps(Collider other)
		{
			Vector3 a = transform.position, b = other.transform.position, ha = Half(), hb = other.Half();
			return Math.Abs(a.x - b.x) < ha.x + hb.x && Math.Abs(a.y - b.y) < ha.y + hb.y && Math.Abs(a.z - b.z) < ha.z + hb.z;
		}
	}

	public class Collision
	{
		public Transform transform;
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

		/// <summary>The nearest active box that the ray meets within the distance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			float best = distance;
			foreach (Collider box in Colliders())
			{
				Vector3 c = box.transform.position, h = box.Half();
				// near starts at 0, so a box that already holds the ray's origin is hit at
				// distance 0. Unity's raycast does not report colliders the ray starts inside.
				float near = 0, far = best;
				if (!Slab(ray.origin.x, ray.direction.x, c.x - h.x, c.x + h.x, ref near, ref far)) continue;
				if (!Slab(ray.origin.y, ray.direction.y, c.y - h.y, c.y + h.y, ref near, ref far)) continue;
				if (!Slab(ray.origin.z, ray.direction.z, c.z - h.z, c.z + h.z, ref near, ref far)) continue;
				if (hit.collider == null || near < best) { hit.collider = box; best = near; }
			}
			return hit.collider != null;
		}

		static bool Slab(float origin, float direction, float min, float max, ref float near, ref float far)
		{
			if (direction == 0) return origin >= min && origin <= max;
			float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}

		static List<Collider> Colliders()
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject g in Engine.objects)
				if (g.activeInHierarchy && g.GetComponent<Collider>() != null) list.Add(g.GetComponent<Collider>());
			return list;
		}

		/// <summary>Moves every non-kinematic body, then tells of boxes that start to overlap a body's box.</summary>
		internal static void Step()
		{
			List<Rigidbody> bodies = new List<Rigidbody>();
			foreach (GameObject g in Engine.objects)
				if (g.activeInHierarchy && g.rigidbody != null) bodies.Add(g.rigidbody);
			foreach (Rigidbody body in bodies)
				if (!body.isKinematic) body.transform.position = body.transform.position + body.velocity * Time.deltaTime;

			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			List<Collider> boxes = Colliders();
			foreach (Rigidbody body in bodies)
			{
				Collider mine = body.GetComponent<Collider>();
				if (mine == null) continue;
				foreach (Collider other in boxes)
				{
					if (other == mine || !mine.Overlaps(other) || now.Contains(Tuple.Create(other, mine))) continue;
					Tuple<Collider, Collider> pair = Tuple.Create(mine, other);
					now.Add(pair);
					if (touching.Contains(pair) || touching.Contains(Tuple.Create(other, mine))) continue;
					if (mine.isTrigger || other.isTrigger)
					{
						Engine.Send(mine.gameObject, "OnTriggerEnter", other);
						Engine.Send(other.gameObject, "OnTriggerEnter", mine);
					}
					else
					{
						Engine.Send(mine.gameObject, "OnCollisionEnter", new Collision { transform = other.transform });
						Engine.Send(other.gameObject, "OnCollisionEnter", new Collision { transform = mine.transform });
					}
				}
			}
			touching = now;
		}
	}

	/// <summary>Orthographic, looking along +z; its rotation is not applied.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public float nearClipPlane = 0.3f;

		public float aspect { get { return (float)Screen.width / Screen.height; } }

		public static Camera main
		{
			get
			{
				foreach (GameObject g in Engine.objects)
					if (g.tag == "MainCamera" && g.activeInHierarchy && g.GetComponent<Camera>() != null && g.GetComponent<Camera>().enabled) return g.GetComponent<Camera>();
				return null;
			}
		}

		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			return transform.position + new Vector3((v.x - 0.5f) * 2 * orthographicSize * aspect, (v.y - 0.5f) * 2 * orthographicSize, v.z);
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			// The ray starts at the camera's own z, plus 0. Unity starts an orthographic ray on
			// the near clip plane, so nearClipPlane is ignored here.
			return new Ray(ViewportToWorldPoint(new Vector3(p.x / Screen.width, p.y / Screen.height, 0)), Vector3.forward);
		}
	}
}
