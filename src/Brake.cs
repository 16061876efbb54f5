using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;

/// <summary>
/// Has no behaviour; Start and Update are empty.
/// </summary>
public class Brake : MonoBehaviour
{
    EventTrigger m_EventTrigger;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
