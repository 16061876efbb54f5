/*
 * Shows the car chosen under the PlayerPrefs key "currentCar" and swaps it live when that value
 * changes. Update polls the key every frame. ShowCar hides the old car, shows the new one in the
 * old car's place and facing, and sets both cars' waypoint progress back to 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Cameras;

public class CarSelection_ChangeCar : MonoBehaviour {
    [SerializeField]
    private GameObject[] car;
    [SerializeField]
    private AutoCam m_AutoCam;
    private int currentCar;
    // Use this for initialization
    void Start () {        
        currentCar = PlayerPrefs.GetInt("currentCar");
        car[currentCar].SetActive(true);
    }
	
	// Update is called once per frame
	void Update () {
		if(currentCar != PlayerPrefs.GetInt("currentCar"))
        {
            ShowCar();
        }
	}

    void ShowCar()
    {
        
        // The camera target is cleared here and not set again in this method.
        m_AutoCam.SetTarget(null);
        // Position and rotation are read before the old car is deactivated, so the new car appears
        // exactly where the old one was.
        Vector3 temcarpos = car[currentCar].transform.position;
        Quaternion temcarrot = car[currentCar].transform.rotation;
        car[currentCar].GetComponent<SAICSmartAICar>().currentWaypoint = 0;
        car[currentCar].SetActive(false);
        int iChange = PlayerPrefs.GetInt("currentCar");
        car[iChange].SetActive(true);
        car[iChange].transform.position = temcarpos;
        car[iChange].transform.rotation = temcarrot;
        car[iChange].GetComponent<SAICSmartAICar>().currentWaypoint = 0;
        currentCar = iChange;
    }
}
