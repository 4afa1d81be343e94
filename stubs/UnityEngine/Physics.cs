// Stand-in for the Unity engine (not Unity's code): colliders, the ray test the scripts call and an
// orthographic camera's screen mapping; no physics simulation.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction * (1f / direction.magnitude);
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public float distance { get; internal set; }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			RaycastHit[] hits = RaycastAll(ray.origin, ray.direction, float.PositiveInfinity);
			hitInfo = hits.FirstOrDefault();
			return hits.Length > 0;
		}

		// The enabled box colliders of active objects that the ray meets within distance, nearest first.
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance)
		{
			Ray ray = new Ray(origin, direction);
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (GameObject obj in Engine.objects.Where(g => g.activeInHierarchy))
			{
				// Only box colliders are tested here, whereas Unity's raycasts meet every collider
				// type.
				foreach (BoxCollider box in obj.GetComponents<BoxCollider>())
				{
					float d;
					// A ray that starts inside a box still hits it here, at distance 0, while
					// Unity's raycasts do not report a collider that contains the ray's origin.
					if (box.enabled && box.Hit(ray, out d) && d <= distance)
						hits.Add(new RaycastHit { collider = box, distance = d });
				}
			}
			// Unity's RaycastAll returns its hits in no set order, unlike this sort.
			return hits.OrderBy(h => h.distance).ToArray();
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		// Slab test in the box's own space, from its object's position, rotation and scale.
		internal bool Hit(Ray ray, out float distance)
		{
			Quaternion toLocal = Quaternion.Inverse(transform.rotation);
			Vector3 o = Vector3.Scale(toLocal * (ray.origin - transform.position), transform.lossyScale.inverse) - center;
			Vector3 d = Vector3.Scale(toLocal * ray.direction, transform.lossyScale.inverse);
			float[] origin = { o.x, o.y, o.z }, dir = { d.x, d.y, d.z }, half = { size.x / 2f, size.y / 2f, size.z / 2f };
			float near = 0f, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				if (dir[i] == 0f)
				{
					if (System.Math.Abs(origin[i]) > half[i]) near = float.PositiveInfinity;
					continue;
				}
				float t1 = (-half[i] - origin[i]) / dir[i], t2 = (half[i] - origin[i]) / dir[i];
				near = System.Math.Max(near, System.Math.Min(t1, t2));
				far = System.Math.Min(far, System.Math.Max(t1, t2));
			}
			distance = near;
			return near <= far;
		}
	}

	public class Collision
	{
		public Collider collider;

		public Collision(Collider collider) { this.collider = collider; }

		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 centerOfMass;
	}

	// An orthographic camera looking along its forward axis; its aspect is the screen's.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		float halfWidth { get { return orthographicSize * Screen.width / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 offset = new Vector3((position.x / Screen.width * 2f - 1f) * halfWidth, (position.y / Screen.height * 2f - 1f) * orthographicSize, 0f);
			return new Ray(transform.position + transform.rotation * offset, transform.forward);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3((local.x / halfWidth + 1f) / 2f * Screen.width, (local.y / orthographicSize + 1f) / 2f * Screen.height, local.z);
		}
	}
}
