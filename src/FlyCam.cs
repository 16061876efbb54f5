/*
 * Flies the object in a loop through the shared WaypointCam waypoints. Each frame it turns
 * smoothly toward the current waypoint and moves forward at moveSpeed. Once within magnitudeMax of
 * it, the object moves on to the next waypoint. It depends on WaypointCam having filled its static
 * array; while that array is null, reading Length throws.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FlyCam : MonoBehaviour
{
    private int currentWaypoint;

    public float rotateSpeed = 1f;
    public float moveSpeed = 10f;
    public float magnitudeMax = 10f;

	// Update is called once per frame
	void Update ()
	{
        if (WaypointCam.waypoints.Length > 0)
        {
            // InverseTransformPoint applies this object's scale, so the distance check matches
            // world distance only at unit scale.
            Vector3 relativePos = transform.InverseTransformPoint(WaypointCam.waypoints[currentWaypoint].position);
            Vector3 destination = WaypointCam.waypoints[currentWaypoint].position;

            Quaternion rotation = Quaternion.LookRotation(destination - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * rotateSpeed);
            Vector3 forward = transform.TransformDirection(Vector3.forward);
            // The object moves along its current facing, not straight at the waypoint, so a low
            // rotateSpeed can make it circle a waypoint without getting close enough.
            transform.position += forward * moveSpeed * Time.deltaTime;

            if (relativePos.magnitude < magnitudeMax)
            {
                currentWaypoint++;
                // With five waypoints, reaching index 4 wraps the target back to index 0.
                if (currentWaypoint >= WaypointCam.waypoints.Length)
                {
                    currentWaypoint = 0;
                }
            }
        }
    }
}
