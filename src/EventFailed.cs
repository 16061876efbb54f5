/*
 * Ends the run when this trigger touches an object tagged road. It shows fire, turns off driving
 * control, frees the four wheel meshes as physics bodies and raises a flag that GameManager polls
 * through getKeyFailed.
 */
using UnityEngine;
using UnityStandardAssets.Vehicles.Car;

public class EventFailed : MonoBehaviour {

	[SerializeField]
	GameObject car;
	[SerializeField]
	GameObject wheel_Collider;
	[SerializeField]
	GameObject particalFire;
	[SerializeField]
	GameObject Whell_Mesh;
	[SerializeField]
	GameObject[] MeshWheel;

	bool keyFailed;

	// Use this for initialization
	void Start () {
		keyFailed = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag.Equals ("road")) {
			particalFire.SetActive (true);
			car.GetComponent<CarController> ().enabled = false;
			car.GetComponent<CarUserControl> ().enabled = false;

			// Reads MeshWheel indexes 0 to 3, so the array needs four entries; each wheel gets its
			// collider and a Rigidbody before being detached below.
			for (int i = 0; i < 4; i++) {
				MeshWheel[i].GetComponent<MeshCollider>().enabled = true;
				MeshWheel[i].AddComponent<Rigidbody>();
			}
			Whell_Mesh.transform.DetachChildren ();
			wheel_Collider.transform.DetachChildren ();
			keyFailed = true;
		}
	}

	public bool getKeyFailed(){
		return keyFailed;
	}
}
