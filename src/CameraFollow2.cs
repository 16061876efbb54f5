using UnityEngine;

/// <summary>
/// Follow camera of the race: keeps its offset behind the Player and looks at the Player.
/// </summary>
public class CameraFollow2 : MonoBehaviour
{
    private Transform target;
    // In the car's own frame, so the camera stays behind it as it turns.
    [SerializeField]
    private Vector3 offset = new Vector3(0f, 3f, -8f);

    void Start()
    {
        target = GameObject.FindGameObjectWithTag("Player").transform;
    }

    void LateUpdate()
    {
        transform.position = target.position + target.rotation * offset;
        transform.LookAt(target.position);
    }
}
