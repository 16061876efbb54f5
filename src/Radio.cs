/*
 * Plays one-shot radio voice lines: a Move line three seconds after Start, and a completed line on
 * request. Each line is played on a temporary object named after it, placed at the main camera.
 */
using UnityEngine;
using System.Collections;

public class Radio : MonoBehaviour {
	[SerializeField]
	AudioClip M_Male_Move;
	[SerializeField]
	AudioClip M_Male_IAmReady;
	[SerializeField]
	AudioClip  M_Male_yesSir;
	[SerializeField]
	AudioClip M_Male_Completed;
	[SerializeField]
	AudioClip M_Male_moveOutTheWay;
	// Use this for initialization
	void Start () {

		StartCoroutine (Process());
	}

	void Update(){
	}
	IEnumerator Process(){

		yield return new WaitForSeconds(3);

		CreateAudio ("Move", M_Male_Move);
	}

	public void Completed(){
		CreateAudio ("completed", M_Male_Completed);
	}

	void CreateAudio(string name, AudioClip clip){

		// While an object with that name exists, a new request with the same name is dropped, so
		// one line cannot overlap itself.
		if (!GameObject.Find (name)) {
			GameObject newGO = new GameObject (name);
			newGO.transform.position = Camera.main.transform.position;
			newGO.AddComponent<AudioSource> ().clip = clip;
			newGO.GetComponent<AudioSource> ().Play ();
			newGO.GetComponent<AudioSource> ().loop = false;
			newGO.AddComponent<DestroyAfterSecond> ();
		}
	
	}
}
