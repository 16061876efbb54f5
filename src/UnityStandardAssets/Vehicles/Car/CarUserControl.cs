using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    /// <summary>
    /// The player's driving input: the touch buttons hold and release throttle, brake and steering,
    /// and each physics step drives the CarController with what is held. Also keeps the gear and the
    /// lap count.
    /// </summary>
    public class CarUserControl : MonoBehaviour
    {
        private CarController m_Car;
        private bool m_Throttle;
        private bool m_Brake;
        private float m_Steering;
        // 1 is forward, -1 is reverse.
        private int m_Gear = 1;
        private int m_Lap;

        void Awake()
        {
            m_Car = GetComponent<CarController>();
        }

        void FixedUpdate()
        {
            m_Car.Move(m_Steering, m_Throttle ? m_Gear : 0f, m_Brake ? 1f : 0f, 0f);
        }

        public void Throttle()
        {
            m_Throttle = true;
        }

        public void UnThrottle()
        {
            m_Throttle = false;
        }

        public void Brake()
        {
            m_Brake = true;
        }

        public void UnBrake()
        {
            m_Brake = false;
        }

        public void TurnLeft()
        {
            m_Steering = -1f;
        }

        public void TurnRight()
        {
            m_Steering = 1f;
        }

        public void ReturnLeftRight()
        {
            m_Steering = 0f;
        }

        public void ChangeGear(int gear)
        {
            m_Gear = gear;
        }

        public int GetCurrentGear()
        {
            return m_Gear;
        }

        public int GetLap()
        {
            return m_Lap;
        }

        public void SetLap(int lap)
        {
            m_Lap = lap;
        }

        public float GetCurrentSpeed()
        {
            return m_Car.CurrentSpeed;
        }
    }
}
