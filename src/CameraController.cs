/*
 * Switches the camera between two tagged viewpoints and moves a shared focus point to match. Start
 * looks up every referenced object by tag and then begins at viewpoint 1, detached from any
 * parent. CameraChange flips between index 0, where the camera is parented to the player car, and
 * index 1, where it is detached, and moves the focus point to that viewpoint.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CameraController : MonoBehaviour
{
    [SerializeField]
    private Transform cameraFocus;
    [SerializeField]
    private Transform[] cameraPosition;
    [SerializeField]
    private Transform car;
    [SerializeField]
    private Transform carPly;
    private GameObject carController;
    private int currentPosition;

    // Use this for initialization
    void Start()
    {
        FindAndTargetPlayer();
        // Starts at index 1 and unparented, the same state the else branch of CameraChange
        // produces.
        currentPosition = 1;
        transform.parent = null;
        cameraFocus.position = cameraPosition[currentPosition].position;
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void FindAndTargetPlayer()
    {
        // A new two-element array replaces whatever was set in the inspector, so the scene must
        // contain objects tagged position1, position2, Player and CameraFocusPoint.
        cameraPosition = new Transform[2];
        cameraPosition[0] = GameObject.FindGameObjectWithTag("position1").transform;
        cameraPosition[1] = GameObject.FindGameObjectWithTag("position2").transform;
        car = GameObject.FindGameObjectWithTag("Player").transform;
        cameraFocus = GameObject.FindGameObjectWithTag("CameraFocusPoint").transform;
    }

    public void CameraChange()
    {
        if (currentPosition == 0)
        {
            currentPosition = 1;
            transform.parent = null;
        }
        else if (currentPosition == 1)
        {
            currentPosition = 0;
            transform.parent = car; // gan lai camera
        }
        cameraFocus.position = cameraPosition[currentPosition].position;
    }

    /// <summary>
    /// Moves only the focus point and leaves currentPosition unchanged, so the next CameraChange
    /// moves it back to a viewpoint.
    /// </summary>
    public void SetFocusCamera(Transform target)
    {
        cameraFocus.position = target.position;
    }
}
