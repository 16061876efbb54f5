/*
 * Orbits the camera about the world up axis at 20 degrees per second, scaled by speedMod, while
 * facing the player's starting point.
 */
using UnityEngine;

public class CameraFollowRobber : MonoBehaviour {

    public GameObject target;
    Vector3 point;
    float speedMod = 1.0f;

    void Start()
    {
        target = GameObject.FindGameObjectWithTag("Player");
        // The point is read only once, so the orbit stays centred where the player was at Start.
        point = target.transform.position;
    }

    void Update()
    {
        transform.RotateAround(point, new Vector3(0.0f, 1.0f, 0.0f), 20 * Time.deltaTime * speedMod);
        transform.LookAt(point);
    }
}
