/*
 * Switches the player's gear between 1 and -1 from a UI button. It swaps the gear icon and passes
 * the new value to the player's CarUserControl.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;

public class Gear : MonoBehaviour {
	[SerializeField]
	Sprite[] gearSprite;
	[SerializeField]
	CarUserControl carUserControl;
	[SerializeField]
	Image m_GearBox;
	int currentGear = 1;

	// Use this for initialization
	void Start () {
		carUserControl = GameObject.FindGameObjectWithTag ("Player").GetComponent<CarUserControl> ();
	}

	public void ChangeGear(){

		// Any value other than -1 becomes -1, and -1 becomes 1; sprite 1 shows for -1 and sprite 0
		// for 1.
		currentGear = (currentGear == -1) ? 1 : -1;
		m_GearBox.sprite = gearSprite [(currentGear == -1) ? 1 : 0];
		carUserControl.ChangeGear (currentGear);
	}
}
