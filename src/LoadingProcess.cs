/*
 * Fills a loading bar while scene 4 loads in the background after a one-second wait. The object
 * survives the scene change, so Update keeps running there.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadingProcess : MonoBehaviour {
	[SerializeField]
	Image process;

	float M_Percent;
	// Use this for initialization
	void Start () {
		StartCoroutine(Gaming());
		DontDestroyOnLoad(gameObject);
	}
		

	IEnumerator Gaming(){
		yield return new WaitForSeconds(1);
		
		Application.LoadLevelAsync(4);
	}

	// Update is called once per frame
	void Update () {

		if (M_Percent >= 100) {
			return;
		}

		// The bar climbs at 100 per second and holds once it passes 90; it jumps to full as soon
		// as no object named bgSound is found.
		if (M_Percent < 90) {
			M_Percent += Time.deltaTime * 100;
			process.fillAmount = M_Percent / 100;
		}

		if( !GameObject.Find("bgSound") ){
			M_Percent = 100;
			process.fillAmount = M_Percent / 100;
		}

		if (M_Percent >= 100) {
			M_Percent = 100;
		}
	}
}
