// Small working replacements for the Unity Standard Assets the scripts use (car controller, follow
// cameras, cross-platform input) and for the AI car asset, written from what the scripts call.
using System;
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
	/// <summary>Drives the car's Rigidbody: accel pushes along its forward, the brakes slow it, steering turns it while it moves.</summary>
	public class CarController : MonoBehaviour
	{
		float m_Acceleration = 15f;
		float m_BrakeDeceleration = 30f;
		float m_TurnRate = 60f;
		float m_TopSpeed = 55f;

		public float CurrentSpeed { get { return GetComponent<Rigidbody>().velocity.magnitude * 3.6f; } }

		public void Move(float steering, float accel, float footbrake, float handbrake)
		{
			Rigidbody rb = GetComponent<Rigidbody>();
			Vector3 v = rb.velocity;
			if (v.magnitude > 0.1f)
			{
				Quaternion turn = Quaternion.AngleAxis(steering * m_TurnRate * Time.deltaTime, Vector3.up);
				transform.rotation = turn * transform.rotation;
				v = turn * v;
			}
			v = v + transform.forward * (accel * m_Acceleration * Time.deltaTime);
			float speed = v.magnitude;
			float slow = (footbrake + handbrake) * m_BrakeDeceleration * Time.deltaTime;
			float kept = Math.Min(speed, m_TopSpeed) - slow;
			rb.velocity = kept <= 0 ? new Vector3() : v * (kept / speed);
		}
	}
}

namespace UnityStandardAssets.Cameras
{
	/// <summary>Moves its object toward the target each frame, faster with a higher move speed.</summary>
	public class AutoCam : MonoBehaviour
	{
		internal Transform m_Target;
		float m_MoveSpeed = 10f;

		public void SetTarget(Transform newTransform)
		{
			m_Target = newTransform;
		}

		public void setMoveSpeed(float speed)
		{
			m_MoveSpeed = speed;
		}

		void LateUpdate()
		{
			if (m_Target)
				transform.position = transform.position + (m_Target.position - transform.position) * Math.Min(1f, Time.deltaTime * m_MoveSpeed);
		}
	}

	/// <summary>Turns its object to look at the target each frame.</summary>
	public class LookatTarget : MonoBehaviour
	{
		Transform m_Target;

		public void SetTarget(Transform target)
		{
			m_Target = target;
		}

		void LateUpdate()
		{
			if (m_Target)
				transform.LookAt(m_Target.position);
		}
	}

	public class ProtectCameraFromWallClip : MonoBehaviour { }
}

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager { }
}

/// <summary>The AI car asset: its waypoint counter and its wheel colliders.</summary>
public class SAICSmartAICar : MonoBehaviour
{
	public int currentWaypoint;

	public WheelCollider[] GetWheelCollider()
	{
		return gameObject.GetComponentsInChildren<WheelCollider>();
	}
}
