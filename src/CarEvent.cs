/*
 * Adds one to the player's lap count through CarUserControl each time this object's BoxCollider,
 * while it is a trigger, enters the finish line. As in the AI lap counter, readyFinish blocks
 * repeat counts until the "ready finish" trigger is touched.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Vehicles.Car;

public class CarEvent : MonoBehaviour
{
    [SerializeField]
    private CarUserControl m_CarUserControl;
    private bool readyFinish;

    // Use this for initialization
    void Start()
    {
        readyFinish = true;
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Awake runs before Start, so the lookup by the Player tag replaces any inspector value before
    /// the first trigger can fire.
    /// </summary>
    void Awake()
    {
        m_CarUserControl = GameObject.FindGameObjectWithTag("Player").GetComponent<CarUserControl>();
    }

    void OnTriggerEnter(Collider col)
    {
        if (GetComponent<BoxCollider>().isTrigger && col.gameObject.tag.Equals("finishline") && readyFinish)
        {
            m_CarUserControl.SetLap(m_CarUserControl.GetLap() + 1);
            readyFinish = false;
        }
        if (GetComponent<BoxCollider>().isTrigger && col.gameObject.tag.Equals("ready finish"))
        {
            readyFinish = true;
        }
    }
}
