/*
 * Picks the follow camera's target each frame from what lies below the car. A ray cast 6 units
 * along the car's local down chooses CarLoop when it hits a collider named "Loop" and
 * CarFocusPoint for any other hit. When nothing is hit, the car counts as airborne and carFlyFocus
 * is used.
 */
using UnityEngine;
using UnityStandardAssets.Cameras;

public class CarFly : MonoBehaviour
{
    [SerializeField]
    private AutoCam autoCam;
    [SerializeField]
    private Transform carFlyFocus;
    [SerializeField]
    private Transform CarFocusPoint;
    [SerializeField]
    private Transform CarLoop;


    void Start()
    {
        autoCam = GameObject.FindWithTag("camera").GetComponent<AutoCam>();
    }
    void Update()
    {
        RaycastHit hit;
        Vector3 fwd = transform.TransformDirection(Vector3.down); // down left right
        Vector3 fdl = transform.TransformDirection(Vector3.left);
        Vector3 fdr = transform.TransformDirection(Vector3.right);
        // The ray follows the car's own down axis, so it still points at the track surface when
        // the car is upside down or sideways in a loop.
        if (Physics.Raycast(transform.position, fwd, out hit, 6f))
        {
            if (hit.collider.name == "Loop")
            {
                autoCam.SetTarget(CarLoop);
            }
            else
            {
                autoCam.SetTarget(CarFocusPoint);
            }

        }
        else
        {
            autoCam.SetTarget(carFlyFocus);
        }
    }
    void OnDrawGizmos()
    {
        // The debug line is 5 units long, one unit shorter than the 6-unit ray that actually picks
        // the target.
        Vector3 btt = transform.TransformDirection(new Vector3(0, -5, 0));
        Debug.DrawLine(transform.position, transform.position + btt, Color.red);
    }
}
