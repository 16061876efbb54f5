using UnityEngine;

/// <summary>
/// Follow camera of the race: keeps the offset it starts with, taken behind the Player, and looks
/// at the Player.
/// </summary>
public class CameraFollow2 : MonoBehaviour
{
    private Transform target;
    private Vector3 offset;

    void Start()
    {
        target = GameObject.FindGameObjectWithTag("Player").transform;
        // Kept in the car's own frame, so the camera stays behind it as it turns.
        offset = Quaternion.Inverse(target.rotation) * (transform.position - target.position);
    }

    void LateUpdate()
    {
        transform.position = target.position + target.rotation * offset;
        transform.LookAt(target.position);
    }
}
