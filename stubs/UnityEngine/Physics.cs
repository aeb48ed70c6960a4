// Stand-in for the game engine's physics and navigation (UnityEngine): colliders are boxes round
// their object's position, rays find the nearest one, overlaps with a Rigidbody are contacts, and a
// NavMeshAgent walks straight to its destination. Nothing falls.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Behaviour
	{
		public Vector3 size = Vector3.one;

		internal Vector3 Min => transform.position - size / 2;
		internal Vector3 Max => transform.position + size / 2;

		internal bool Overlaps(Collider o) =>
			Min.x < o.Max.x && o.Min.x < Max.x && Min.y < o.Max.y && o.Min.y < Max.y && Min.z < o.Max.z && o.Min.z < Max.z;

		// The distance along the ray at which it enters the box, or null; a box that holds the origin is not hit.
		internal float? Entry(Vector3 origin, Vector3 direction)
		{
			float near = 0, far = float.PositiveInfinity;
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			float[] low = { Min.x, Min.y, Min.z }, high = { Max.x, Max.y, Max.z };
			bool inside = true;
			for (int i = 0; i < 3; i++)
			{
				inside &= o[i] > low[i] && o[i] < high[i];
				if (d[i] == 0)
				{
					if (o[i] < low[i] || o[i] > high[i])
						return null;
					continue;
				}
				float a = (low[i] - o[i]) / d[i], b = (high[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(a, b));
				far = Math.Min(far, Math.Max(a, b));
			}
			return inside || near > far ? null : near;
		}
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true, freezeRotation;
	}

	public class Collision
	{
		public Collider collider;
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
		public Transform transform => collider.transform;
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			var dir = direction.normalized;
			var nearest = Engine.Scene.SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled)
				.Select(c => (c, at: c.Entry(origin, dir))).Where(p => p.at <= maxDistance).OrderBy(p => p.at).FirstOrDefault();
			hitInfo = nearest.c == null ? default : new RaycastHit { collider = nearest.c, point = origin + dir * nearest.at.Value };
			return nearest.c != null;
		}
	}

	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3? destination;

		public Vector3 velocity { get; private set; }

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return true;
		}

		internal void Move(float seconds)
		{
			velocity = Vector3.zero;
			if (!enabled || destination == null || seconds <= 0)
				return;
			var next = Vector3.MoveTowards(transform.position, destination.Value, speed * seconds);
			velocity = (next - transform.position) / seconds;
			transform.position = next;
		}
	}
}
