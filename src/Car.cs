/*
 * Builds four fixed sets of car tuning values at Awake and shows the first set as fill levels on
 * four UI bars. Nothing in this class moves the bars to another set afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

public class Car : MonoBehaviour {
	string[] m_Car;


	/// <summary>
	/// One car's four tuning values. Each is assigned straight to an Image fill amount, so each is
	/// kept between 0 and 1.
	/// </summary>
	struct INFO{
		public float gearBox;
		public float suspention;
		public float antiRoll;
		public float rideHeight;
	}

	INFO[] info;
	[SerializeField]
	Image m_GearBox;
	[SerializeField]
	Image m_Suspention;
	[SerializeField]
	Image m_AntiRoll;
	[SerializeField]
	Image m_RideHeight;
	void Awake(){
		CarDefine ();
	}
	// Use this for initialization
	void CarDefine () {
	
		m_Car = new string[]{ 
			"car1",		
			"car2",
			"car3",
			"car4"
		};

		info = new INFO[4];
		info [0].gearBox = .31f;
		info [0].suspention = .40f;
		info [0].antiRoll = .51f;
		info [0].rideHeight = .30f;


		// The bars are filled right after entry 0 is set and before entries 1 to 3 exist, so they
		// show entry 0.
		m_GearBox.fillAmount = info [0].gearBox;
		m_Suspention.fillAmount = info [0].suspention;
		m_AntiRoll.fillAmount = info [0].antiRoll;
		m_RideHeight.fillAmount = info [0].rideHeight;

		info [1].gearBox = .41f;
		info [1].suspention = .32f;
		info [1].antiRoll = .53f;
		info [1].rideHeight = .41f;

		info [2].gearBox = .50f;
		info [2].suspention = .50f;
		info [2].antiRoll = .35f;
		info [2].rideHeight = .32f;

		info [3].gearBox = .42f;
		info [3].suspention = .43f;
		info [3].antiRoll = .30f;
		info [3].rideHeight = .54f;

	}
}
