/*
 * Holds inspector-set wheel colliders, wheel transforms, torque, steering angle and slip limit,
 * and declares no methods.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class CarControl : MonoBehaviour
{
    [SerializeField]
    private WheelCollider[] m_WheelCollider;
    [SerializeField]
    private Transform[] m_WheelTransform;
    [SerializeField]
    private float m_MaxTorque;
    [SerializeField]
    private float m_SteerAngle;
    [SerializeField]
    private float m_SlipLimit;
}
