// Stand-in for the Unity engine (UnityEngine): rigidbodies that move by their velocity, colliders,
// ray casts against boxes, and a nav mesh agent that walks straight to its destination.
using System;

namespace UnityEngine
{
	public enum RigidbodyConstraints { None, FreezeAll }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1f;
		public RigidbodyConstraints constraints;

		public void AddForce(Vector3 force)
		{
			velocity = velocity + force * (Time.deltaTime / mass);
		}

		void FixedUpdate()
		{
			if (constraints != RigidbodyConstraints.FreezeAll)
				transform.position = transform.position + velocity * Time.deltaTime;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class MeshCollider : Collider { }

	public class WheelCollider : Collider
	{
		public float suspensionDistance;
	}

	public class Collision { }

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>
		/// Tests the active box colliders as axis-aligned boxes and gives the nearest hit; a box the
		/// ray starts in is not hit.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction * (1 / direction.magnitude);
			float best = maxDistance;
			foreach (BoxCollider box in Engine.Find<BoxCollider>())
			{
				if (!box.enabled)
					continue;
				Vector3 low = box.transform.position + box.center - box.size * 0.5f, high = low + box.size;
				float near = 0, far = float.MaxValue;
				bool inside = true;
				for (int i = 0; i < 3; i++)
				{
					inside &= origin[i] > low[i] && origin[i] < high[i];
					if (Math.Abs(d[i]) < 1e-6f)
					{
						if (origin[i] < low[i] || origin[i] > high[i])
							far = -1;
						continue;
					}
					float a = (low[i] - origin[i]) / d[i], b = (high[i] - origin[i]) / d[i];
					near = Math.Max(near, Math.Min(a, b));
					far = Math.Min(far, Math.Max(a, b));
				}
				if (!inside && near <= far && near <= best)
				{
					best = near;
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3 m_Destination;
		bool m_HasPath;

		public bool SetDestination(Vector3 target)
		{
			m_Destination = target;
			m_HasPath = true;
			return true;
		}

		void Update()
		{
			Vector3 way = m_Destination - transform.position;
			float step = speed * Time.deltaTime;
			if (!m_HasPath || way.magnitude < 1e-4f)
				return;
			transform.position = step >= way.magnitude ? m_Destination : transform.position + way * (step / way.magnitude);
		}
	}
}
