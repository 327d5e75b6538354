// Stand-in for Unity's physics and camera: box colliders centred on their objects, overlap messages,
// IgnoreCollision, rays from an orthographic camera looking along +z, and Raycast. No dynamics.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Collider : Component {
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Collision {
		public GameObject gameObject;
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Transform transform;
	}

	public static class Physics {
		internal static HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();
		internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static void IgnoreCollision(Collider a, Collider b) {
			ignored.Add((a, b));
			ignored.Add((b, a));
		}

		public static bool Raycast(Ray ray, out RaycastHit hit, float distance) {
			hit = new RaycastHit();
			float best = distance;
			foreach (Collider c in Live()) {
				// Starting near at 0 means a ray that begins inside a box hits it at distance 0;
				// Unity's Raycast does not detect colliders its origin is inside.
				float near = 0, far = float.MaxValue;
				Vector3 o = ray.origin, d = ray.direction, p = c.transform.position, h = Half(c);
				if (Slab(o.x, d.x, p.x, h.x, ref near, ref far) && Slab(o.y, d.y, p.y, h.y, ref near, ref far)
					&& Slab(o.z, d.z, p.z, h.z, ref near, ref far) && near <= best) {
					best = near;
					hit.transform = c.transform;
				}
			}
			return hit.transform != null;
		}

		static bool Slab(float origin, float direction, float centre, float half, ref float near, ref float far) {
			if (direction == 0)
				return Math.Abs(origin - centre) <= half;
			float t1 = (centre - half - origin) / direction, t2 = (centre + half - origin) / direction;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}

		static Vector3 Half(Collider c) {
			Vector3 s = c.transform.localScale;
			// Boxes stay aligned to the axes whatever the object's rotation; Unity's box colliders
			// turn with their object.
			return new Vector3(Math.Abs(c.size.x * s.x) / 2, Math.Abs(c.size.y * s.y) / 2, Math.Abs(c.size.z * s.z) / 2);
		}

		static List<Collider> Live() {
			List<Collider> all = new List<Collider>();
			foreach (GameObject o in Engine.objects)
				if (o.activeInHierarchy)
					foreach (Component c in o.components)
						if (c is Collider && c.enabled)
							all.Add((Collider)c);
			return all;
		}

		static bool Overlap(Collider a, Collider b) {
			Vector3 pa = a.transform.position, pb = b.transform.position, ha = Half(a), hb = Half(b);
			return Math.Abs(pa.x - pb.x) < ha.x + hb.x && Math.Abs(pa.y - pb.y) < ha.y + hb.y && Math.Abs(pa.z - pb.z) < ha.z + hb.z;
		}

		// Pairs that begin to overlap get OnTriggerEnter (either is a trigger) or OnCollisionEnter;
		// trigger pairs that part get OnTriggerExit.
		internal static void Step() {
			List<Collider> all = Live();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++) {
					Collider a = all[i], b = all[j];
					// Messages here need no Rigidbody; Unity sends trigger and collision messages
					// only when one of the pair has one.
					if (a.gameObject == b.gameObject || ignored.Contains((a, b)) || !Overlap(a, b))
						continue;
					now.Add((a, b));
					if (touching.Contains((a, b)))
						continue;
					if (a.isTrigger || b.isTrigger) {
						Tell(a, "OnTriggerEnter", b);
						Tell(b, "OnTriggerEnter", a);
					} else {
						Tell(a, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
						Tell(b, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
					}
				}
			foreach ((Collider a, Collider b) in touching)
				if (!now.Contains((a, b)) && (a.isTrigger || b.isTrigger) && all.Contains(a) && all.Contains(b)) {
					Tell(a, "OnTriggerExit", b);
					Tell(b, "OnTriggerExit", a);
				}
			touching = now;
		}

		static void Tell(Component to, string message, object argument) {
			foreach (Component c in to.gameObject.components.ToArray())
				Engine.Send(c, message, argument);
		}
	}

	// An orthographic camera 16 units high from the centre to the top of the screen.
	public class Camera : Component {
		const float halfHeight = 16;

		public static Camera main {
			get {
				GameObject o = Engine.objects.Find(g => g.tag == "MainCamera" && g.activeInHierarchy && g.GetComponent(typeof(Camera)) != null);
				return o == null ? null : (Camera)o.GetComponent(typeof(Camera));
			}
		}

		public Ray ScreenPointToRay(Vector3 point) {
			float unit = 2 * halfHeight / Screen.height;
			Vector3 c = transform.position;
			return new Ray(new Vector3(c.x + (point.x - Screen.width / 2f) * unit, c.y + (point.y - Screen.height / 2f) * unit, c.z), new Vector3(0, 0, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 point) {
			float unit = 2 * halfHeight / Screen.height;
			Vector3 c = transform.position;
			return new Vector3(Screen.width / 2f + (point.x - c.x) / unit, Screen.height / 2f + (point.y - c.y) / unit, point.z - c.z);
		}
	}
}
