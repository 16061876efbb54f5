/*
 * Gathers this object's transform and all its children's into a static array read by FlyCam.
 * GetComponentsInChildren includes the object's own transform, so the parent is waypoint 0.
 * Because the array is static, the last instance to run Awake sets it.
 */
using UnityEngine;

public class WaypointCam : MonoBehaviour
{
    public static Transform[] waypoints;

    public Color WaypointsColor = new Color(1f, 0f, 0f, 1f);
    public bool draw = true;

    void Awake()
    {
        waypoints = gameObject.GetComponentsInChildren<Transform>();
    }

    void OnDrawGizmos()
    {
        if (draw)
        {
            // The array is refilled while gizmos are drawn, so edits in the editor show up before
            // play starts.
            waypoints = gameObject.GetComponentsInChildren<Transform>();
            foreach (Transform waypoint in waypoints)
            {
                Gizmos.color = WaypointsColor;
                Gizmos.DrawSphere(waypoint.position, 1f);
                Gizmos.color = WaypointsColor;
                Gizmos.DrawWireSphere(waypoint.position, 6f);
            }
        }
    }
}
