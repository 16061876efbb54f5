/*
 * Turns two dial needles and a gear label each frame from the player car's speed, UIManager's time
 * count and the current gear.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;
public class KMH : MonoBehaviour {
	[SerializeField]
	Image root;
	[SerializeField]
	Image root2;
	[SerializeField]
	Text currentGear;
	[SerializeField]
	UIManager m_UIManager;


	// Use this for initialization
	void Start () {
	
	}

	void LateUpdate(){
		
		// The needle angle grows as s + s²/213; a speed of 100 gives 100 + 46.9, about 147
		// degrees, and the needle is held at 213.
		float angle1 = m_UIManager.m_CarUserControl.GetCurrentSpeed() / 213 ;

		float Angle = m_UIManager.m_CarUserControl.GetCurrentSpeed()  + angle1 * m_UIManager.m_CarUserControl.GetCurrentSpeed();

		if (Angle > 213) {
			root.rectTransform.eulerAngles = new Vector3 (0, 0, -213);
		} else {
			root.rectTransform.eulerAngles = new Vector3 (0,0,-Angle);
		}

		// The second needle follows the time count one degree per unit, held at 120.
		if (m_UIManager.GetTimeCount() > 120) {
			root2.rectTransform.eulerAngles = new Vector3 (0, 0, -120);
		} else {
			root2.rectTransform.eulerAngles = new Vector3 (0, 0, -m_UIManager.GetTimeCount());
		}
		currentGear.text = m_UIManager.m_CarUserControl.GetCurrentGear().ToString ();
	}
}
