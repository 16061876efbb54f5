/*
 * Runs one race scene. Awake reads the chosen car and level from PlayerPrefs, enables that car and
 * map, spawns the level's AI cars and aims the CCTV camera at the player. Once StartGame sets
 * m_Start, Update runs the countdown and polls MissionComplete and MissionFailed every frame. The
 * keyComplete and keyFailed latches let only the first outcome fire and block the other. Either
 * outcome waits two seconds, switches to the CCTV view, opens its dialog and shows an
 * interstitial.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.Vehicles.Car;
using UnityStandardAssets.Cameras;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {
	[SerializeField]
	GameObject AICar;
	[SerializeField]
	GameObject informationMission;
	[SerializeField]
	Transform m_PositionStart;
	[SerializeField]
	GameObject[] AICarPrefabs;
	[SerializeField]
	SAICSmartAICar[] m_SAICSmartAICar;

	[SerializeField]
	Text t_TimeStartRace;
	/// <summary>
	/// Countdown in seconds, shown with f0 rounding: 2.4 reads as 2 and 2.6 as 3.
	/// </summary>
	float timeStartRace = 3f;
	[SerializeField]
	GameObject [] StartCar;
	[SerializeField]
	GameObject Road8;

	[SerializeField]
	GameObject dialogComplete;
	[SerializeField]
	GameObject dialogFailed;
	[SerializeField]
	Text txtmoneybonus;
	[SerializeField]
	UIManager ui_manager;
	[SerializeField]
	GameObject iconFailed;

	[SerializeField]
	GameObject[] map;

	[SerializeField]
	GameObject[] Vehical;
	MissionComplete m_missionComplete;
	Mission missionData;
	EventFailed eventfailed ;
	int currentCar;
	public bool m_Start;
	int numberAI;

	int currentLevel;

	bool keyComplete, keyFailed;


	[SerializeField]
	Transform[] posctv;

	[SerializeField]
	GameObject mainCam;
	[SerializeField]
	GameObject ccTV;

	[SerializeField]
	GameObject ADSChartboost;

	[SerializeField]
	GameObject[] aiCAR;
	// Use this for initialization
	void Awake () {

		missionData = new Mission ();
		if (GameObject.FindWithTag ("loading")) {

			Destroy(GameObject.FindWithTag("loading"));
		}
		// Both keys read 0 when unset. currentLevel indexes StartCar, map, posctv and the
		// per-level arrays in Mission, so each of these needs an entry for every level.
		currentCar = PlayerPrefs.GetInt ("currentCar");
		currentLevel = PlayerPrefs.GetInt ("currentLevel");
		LoadCar ();
		LoadMap ();
		// The AI count is read here and that many AI cars are spawned beside the start.
		numberAI = missionData.missionAI [PlayerPrefs.GetInt ("currentLevel")];
		StartCoroutine (AIDefine (numberAI));

		informationMission.SetActive (true);


		// MissionComplete and EventFailed must both sit on the object tagged eventcar; if no
		// object has that tag, these GetComponent calls throw.
		m_missionComplete = GameObject.FindWithTag("eventcar").GetComponent<MissionComplete>();

		keyComplete = false;

		keyFailed = false;

		eventfailed = GameObject.FindWithTag("eventcar").GetComponent<EventFailed>();
		ccTV.GetComponent<LookatTarget> ().SetTarget (Vehical [currentCar].transform);
		ccTV.transform.position = posctv [currentLevel].position;
	}

	void Update(){

		if (m_Start){
			// The countdown only moves after StartGame. When it runs out it is clamped at 0 and
			// the label is hidden.
			if( timeStartRace > 0 ) timeStartRace -= Time.deltaTime;
			else {
				timeStartRace = 0 ;
				t_TimeStartRace.gameObject.SetActive( false );
			}
		}

		t_TimeStartRace.text = timeStartRace.ToString ("f0");

		// Hiding informationMission in the same step makes this block run once, because later
		// frames fail the activeSelf check.
		if (m_Start && informationMission.activeSelf) {
			informationMission.SetActive (false);

			StartCoroutine(Ready());
		}
			// Both checks run every frame; the keyComplete and keyFailed latches keep each
			// outcome firing once.
			MissionComplete ();

			MissionFailed ();
	}
	IEnumerator Ready(){
		t_TimeStartRace.gameObject.SetActive (true);
		yield return new WaitForSeconds(timeStartRace);
	}

	IEnumerator AIDefine(int number){

		yield return new WaitForSeconds (0);
		for (int i = 0; i < number; i++) {
			float rad = Random.value;
			// Slots sit 4 units apart along the start point's right axis, beginning 4 units out
			// and 1 unit up; for i = 2 the offset is 4 + 8 = 12.
			Vector3 tr = m_PositionStart.position + m_PositionStart.right * (4 + 4 *i) + Vector3.up;
			Debug.Log("" + tr + "/" + m_PositionStart.position);
			// Random.value gives about even odds between the two prefabs. aiCAR and
			// m_SAICSmartAICar need at least number entries each.
			if( rad < .5f )
				aiCAR[i] = (GameObject)Instantiate(AICarPrefabs[0], tr, m_PositionStart.rotation);
			else if( rad >=.5f )
				aiCAR[i] = (GameObject)Instantiate(AICarPrefabs[1], tr, m_PositionStart.rotation);
			m_SAICSmartAICar[i] = aiCAR[i].GetComponent<SAICSmartAICar>(); 
		}
	}
	public void StartGame(){
		m_Start = true;
	}

	void LoadCar(){

		Vehical [currentCar].SetActive (true);
		Vehical [currentCar].transform.position = StartCar [currentLevel].transform.position;
		Vehical [currentCar].transform.rotation = StartCar [currentLevel].transform.rotation;
	}

	void LoadMap(){
		map [currentLevel].SetActive (true);
	}

	public void MissionComplete(){
			// An outcome counts only while neither latch is set, so a finish after a failure is
			// ignored.
			if (m_missionComplete.getKeyComplete () && !keyComplete && !keyFailed) {
				keyComplete = true;
				ui_manager.MissionSoundCompleted();
				ADSChartboost.GetComponent<ChartboostExample>().CacheInter();
				StartCoroutine(Complete());
			}
		
	}

	public void MissionFailed(){
		// Failure comes either from the car's EventFailed flag or from UIManager's own flag.
		if (eventfailed.getKeyFailed() || ui_manager.getKeyFailed()) {
			if(!keyFailed && !keyComplete){
				keyFailed = true;
				iconFailed.SetActive(true);
				ui_manager.MissionSoundFailed();
				ADSChartboost.GetComponent<ChartboostExample>().CacheInter();
				StartCoroutine(Failed());
			}
		}
	}
	public void SetCCTV(){
		ccTV.SetActive (true);
		mainCam.SetActive (false);
	}

	IEnumerator Complete(){
		yield return new WaitForSeconds(2f);
		// The bonus shown is the level's moneyMission entry, for example 700 at level index 2; it
		// is only displayed here.
		txtmoneybonus.text = missionData.moneyMission [currentLevel] + "";
		SetCCTV ();
		dialogComplete.SetActive (true);
		ADSChartboost.GetComponent<ChartboostExample>().ShowInter();
	}

	IEnumerator Failed(){
		yield return new WaitForSeconds(2f);
		SetCCTV ();
		dialogFailed.SetActive (true);

		ADSChartboost.GetComponent<ChartboostExample>().ShowInter();
	}
}
