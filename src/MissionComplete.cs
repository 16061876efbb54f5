/*
 * Raises a flag when this trigger enters an object tagged finish; GameManager polls it through
 * getKeyComplete. Once set, the flag stays set.
 */
using UnityEngine;

public class MissionComplete : MonoBehaviour {

	bool keyMissionComplete;
	Mission m_mission;
	void Start () {
		m_mission = new Mission ();
		keyMissionComplete = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag.Equals ("finish")) {
			keyMissionComplete = true;

			Debug.Log(col.gameObject.tag);
		}
	}

	public bool getKeyComplete(){
		return keyMissionComplete;
	}

	
}
