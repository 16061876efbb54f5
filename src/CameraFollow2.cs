using UnityEngine;

/// <summary>
/// Follow camera of the race: AutoCam places the rig, this turns it to look at the Player.
/// </summary>
public class CameraFollow2 : MonoBehaviour
{
    private Transform target;

    void Start()
    {
        target = GameObject.FindGameObjectWithTag("Player").transform;
    }

    void LateUpdate()
    {
        transform.LookAt(target.position);
    }
}
