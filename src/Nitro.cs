using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;

public class Nitro : MonoBehaviour {

	[SerializeField]
	GameObject objNitro;
	[SerializeField]
	Image processNitro;
	[SerializeField]
	AutoCam m_camera;

	float volume ;

	float MoveSpeed;
	Rigidbody rb;
	bool isKey;
	// Use this for initialization
	void Start () {
		 volume = 100;
		rb = gameObject.GetComponent<Rigidbody>();
		processNitro = GameObject.FindWithTag("VolumeNitro").GetComponent<Image>();
		m_camera = GameObject.FindWithTag ("camera").GetComponent<AutoCam>();
		MoveSpeed = 10;

	}
	
	void FixedUpdate () {


		if (isKey && volume > 0) {

			// The nitro tank drains at 100 units per second, so a full tank lasts one second of
			// physics time.
			if (volume > 0) {
				volume -= Time.deltaTime * 100;
				processNitro.fillAmount = volume / 100;
				rb.AddForce(transform.forward * 25000);
				objNitro.SetActive(true);
				// Holding nitro drops the camera follow speed to 4 so the car pulls ahead; on
				// release, or once the tank is empty, it climbs back to 10 at 10 per second.
				m_camera.setMoveSpeed(4);
				MoveSpeed = 4;
			}

		} else {

			objNitro.SetActive(false);
			if(MoveSpeed < 10)
				MoveSpeed += Time.deltaTime * 10;
			else if(MoveSpeed > 10)
				MoveSpeed = 10;
			m_camera.setMoveSpeed(MoveSpeed);
		}
	}
	public void AddNitro(){
		isKey = true;
	}
	public void UnNitro(){
		isKey = false;
	}
}
