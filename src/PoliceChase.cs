/*
 * Handles the player's chase triggers. Collecting four boom objects, or reaching the robber,
 * switches the camera to the robber, plays the completed radio line, shows the completed panel,
 * adds money and a star in PlayerPrefs, hides the car controls and returns to scene 1 after six
 * seconds. Tags level7 to level9 activate an extra AI car.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.Vehicles.Car;

public class PoliceChase : MonoBehaviour {

	[SerializeField]
	CameraFollowRobber cameraFollowRobber;
	[SerializeField]
	CameraFollow2 cameraFollow;
	[SerializeField]
	SAICSmartAICar AI;
	[SerializeField]
	GameObject AICar;
	[SerializeField]
	Radio radio;
	[SerializeField]
	GameObject completed;
	[SerializeField]
	GameObject carUIController;

	int boom;
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag.Equals ("boom")) {
			// Each boom taken below four is counted and hidden, so it cannot be counted twice.
			if(boom < 4){
				boom ++;
				col.gameObject.SetActive(false);
			}
			// Once the count reaches four, every further boom trigger runs this reward block
			// again.
			if(boom >= 4){
				cameraFollowRobber.enabled = true;
				cameraFollow.enabled = false;

			
				cameraFollowRobber.target = col.gameObject;
				
				radio.Completed();
				completed.SetActive(true);
				
				StartCoroutine(GoToMenu());
				PlayerPrefs.SetInt("money" , PlayerPrefs.GetInt("money") + PlayerPrefs.GetInt("levelMoney"));
				PlayerPrefs.SetInt("star" , PlayerPrefs.GetInt("star") + 1);
				carUIController.SetActive(false);
			}
		}

		if (col.gameObject.tag.Equals ("level8")
		    || col.gameObject.tag.Equals ("level7")
		    || col.gameObject.tag.Equals ("level9")) {
			if(AICar)
				AICar.SetActive(true);
		}

		// The enabled check limits this to the first time the robber camera is switched on,
		// including after the boom path has switched it on.
		if (col.gameObject.tag.Equals ("robber") && !cameraFollowRobber.enabled) {
			cameraFollowRobber.enabled = true;
			cameraFollow.enabled = false;
			
			if(AI){
				AI.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll; 
				AI.enabled = false;
			}
			
			radio.Completed();
			completed.SetActive(true);
			
			StartCoroutine(GoToMenu());
			// The next level unlocks only when the level just played is the highest unlocked one.
			if(PlayerPrefs.GetInt ("level") == PlayerPrefs.GetInt("currentLevel")){
				PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt("level") + 1);
			}
			PlayerPrefs.SetInt("money" , PlayerPrefs.GetInt("money") + PlayerPrefs.GetInt("levelMoney"));
			PlayerPrefs.SetInt("star" , PlayerPrefs.GetInt("star") + 1);
			carUIController.SetActive(false);
		}
	}
	IEnumerator GoToMenu(){
		yield return new WaitForSeconds(6);
		Application.LoadLevel(1);
		
	}
}
