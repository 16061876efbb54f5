/*
 * Runs both the menu screens and the race HUD through shared PlayerPrefs keys. It seeds the money
 * and star totals, keeps one looping music object alive across the menu scenes, and cycles the
 * "currentCar" index for car selection. In a race it counts down the mission time and shows the
 * lap against the mission's target. Passing that target pays the reward, adds a star, switches
 * cameras and returns to the menu after three seconds. On-screen control buttons reach the
 * Player-tagged car only once M_Start_Count_Time has waited three seconds.
 */
using UnityStandardAssets.Vehicles.Car;

using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UIManager : MonoBehaviour 
{
	Mission missionData;
	public CarUserControl m_CarUserControl;
	public Nitro m_nitro;
	[SerializeField] AudioClip buttonClickSound;
	[SerializeField] AudioClip missionSoundFailed;
	[SerializeField] AudioClip missionSoundCompleted;
	[SerializeField] Text m_Time;
	[SerializeField] float m_TimeCount;
	GameObject audioSource;
	[SerializeField] AudioClip bgSound;
	[SerializeField] GameObject m_Failed;
	[SerializeField] GameObject m_Completed;
	[SerializeField] Text t_MoneyText;
	[SerializeField] Text t_StarText;
	[SerializeField] Text lap;
	[SerializeField] Text t_MissionInfo;
	[SerializeField] Text t_CurrentMission;
	[SerializeField] CameraController m_CameraController;
	[SerializeField] CameraFollowRobber m_CameraFollowRobber;
	[SerializeField] UnityStandardAssets.Cameras.AutoCam m_AutoCam;
	[SerializeField] UnityStandardAssets.Cameras.ProtectCameraFromWallClip m_ProtectCameraFromWallClip;
	[SerializeField] GameObject dialogFailed;
	[SerializeField] Sprite[] pausegame;
	[SerializeField] GameObject btnPause;
	[SerializeField] GameObject GoogleADS;
	EventFailed eventFailed;
	int currentMission;
	bool m_LevelFailed;
	float distance;
	bool M_Start;
	bool keyFailed = false;
	int tempPause;

	public void Start()
	{
	  m_LevelFailed = false;

	  

	  if (!PlayerPrefs.HasKey("money"))
	  	PlayerPrefs.SetInt("money",0);

	  if (!PlayerPrefs.HasKey("levelMoney"))
	  	PlayerPrefs.SetInt("levelMoney",0);

	  if (!PlayerPrefs.HasKey("star"))
	  	PlayerPrefs.SetInt("star",0);
	}

    void Awake()
    {	
        Screen.SetResolution(1280,720,true);
	  missionData = new Mission ();

	  // Scenes with a build index above 3 remove the persistent music after one second. Lower
	  // scenes create it only if no "bgSound" object survives from an earlier scene, so returning
	  // to a menu does not start a second copy.
	  if(Application.loadedLevel > 3)
	  {
	  	if(GameObject.Find("bgSound"))
	  	 	Destroy(GameObject.Find("bgSound"),1f);
	  }
	  else
	  {
		if(!GameObject.Find("bgSound") && bgSound)
		{
		  GameObject backgroundSound = new GameObject("bgSound");
		  DontDestroyOnLoad(backgroundSound);
		  backgroundSound.AddComponent<AudioSource>().clip = bgSound;
		  backgroundSound.GetComponent<AudioSource>().Play();
		  backgroundSound.GetComponent<AudioSource>().loop = true;
		}
	  }

	  currentMission = PlayerPrefs.GetInt("currentLevel");

	  // Only mission indices 0 to 9 take their time from Mission; otherwise the inspector value of
	  // m_TimeCount stays.
	  if(currentMission >= 0 && currentMission <= 9)
	  {
	  	m_TimeCount = missionData.timeMission[currentMission];
	  }

        keyFailed = false;  
  	 
    }

    void Update () 
    {
        // The lookup repeats each frame until a Player-tagged object is found.
        if(!m_CarUserControl)
	    {
	      GameObject player = GameObject.FindGameObjectWithTag("Player");
	      if(player)
	      {
	      	m_CarUserControl = player.GetComponent<CarUserControl>();
	      	m_nitro = player.GetComponent<Nitro>();
	  	  }
	    }
	    
	    // -1 means no level is chosen and shows the default text; any other value indexes the
	    // mission strings directly.
	    if(PlayerPrefs.GetInt("currentLevel") != -1)
	    {
	    if(t_MissionInfo)
	        t_MissionInfo.text = missionData.mision[PlayerPrefs.GetInt("currentLevel")];
	    }
	    else if(PlayerPrefs.GetInt("currentLevel") == -1 && t_MissionInfo)
	        t_MissionInfo.text = missionData.defaultString;

	    if(t_CurrentMission)
	      t_CurrentMission.text = "Level " + PlayerPrefs.GetInt("currentLevel").ToString();

	    if(t_MoneyText)
	         t_MoneyText.text = PlayerPrefs.GetInt("money").ToString();
	    
	    if(t_StarText)
	      t_StarText.text = PlayerPrefs.GetInt("star").ToString();

	    if(M_Start)
	    if(m_TimeCount > 0 && m_Time)
	    {
	      m_TimeCount -=Time.deltaTime;

	      // Remaining time between 0.5 and 1 is snapped to 0, so the "f0" display does not round
	      // it to 1: 0.9 becomes 0, the text reads 0, and the failure check below fires in the
	      // same frame.
	      if(m_TimeCount > 0.5f && m_TimeCount < 1f)
	      {
	        m_TimeCount = 0;
	      }

	      m_Time.text = m_TimeCount.ToString("f0");
	    }

	    // keyFailed is set only here and reset in Awake; it is raised every frame in which time is
	    // up or the level has failed while m_Failed is still hidden.
	    if(m_Failed)
	      if(m_LevelFailed && !m_Failed.activeSelf || m_TimeCount <= 0 && !m_Failed.activeSelf)
	      {
	      	keyFailed = true;
	      }

	      
      // currentMission comes from "currentLevel" at Awake and must index lapMission; -1 skips lap
      // handling.
      if(currentMission > -1 && m_CarUserControl)
      {
	    if(lap && m_CarUserControl.GetLap() <= missionData.lapMission[currentMission])
	    {
	    	string str = "LAP " + m_CarUserControl.GetLap().ToString() + " / "
	     	+ missionData.lapMission[currentMission].ToString();
	    	lap.text = str;
	    }

	     // With a lap target of 3, reaching lap 4 completes the race. Activating m_Completed first
	     // stops the reward, sound and menu return from repeating on the next frame.
	     if(m_Completed && !m_Completed.activeSelf 
	     			&& m_CarUserControl.GetLap() > missionData.lapMission[currentMission])
	     {
	     	m_Completed.SetActive(true);
	     	UpdateMissionInfo();
	     	MissionSoundCompleted();
	     	StartCoroutine(BackToMenu());

	     	UpdateCameraWhenCompleted();
	     }
      }
    }

    IEnumerator showDialogFailed()
    {
    	yield return new WaitForSeconds(1f);
    		dialogFailed.SetActive(true);
    }

    void UpdateMissionInfo()
    {
    	PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money") + missionData.moneyMission[currentMission]);
    	PlayerPrefs.SetInt("star",PlayerPrefs.GetInt("star") + 1);
    }

    IEnumerator BackToMenu()
    {
    	// WaitForSeconds uses scaled time, so a pause at timeScale 0 holds this wait.
    	yield return new WaitForSeconds(3f);
    		Back();
    }

    public bool GetGameStatusFailed()
    {
    	return m_LevelFailed;
    }

    public void SetGameStatusFailed(bool status)
    {
    	m_LevelFailed = status;
    }

    void UpdateCameraWhenCompleted()
    {
      m_CameraController.enabled = false;
	  m_AutoCam.enabled = false;
      m_ProtectCameraFromWallClip.enabled = false;
      m_CameraFollowRobber.enabled = true;


    }
    public void ButtonClickSound()
    {
        // Each sound gets its own object, which DestroyAfterSecond removes; DontDestroyOnLoad lets
        // the sound finish when the same click loads another scene.
        AudioSource audioSource = new GameObject().AddComponent<AudioSource>();    
        audioSource.gameObject.AddComponent<DestroyAfterSecond>();
        if(buttonClickSound)
        audioSource.PlayOneShot(buttonClickSound);

        DontDestroyOnLoad(audioSource);
    }

    public void MissionSoundFailed()
    {
        AudioSource audioSource = new GameObject().AddComponent<AudioSource>();
        audioSource.gameObject.AddComponent<DestroyAfterSecond>();

          if(missionSoundFailed)
        audioSource.PlayOneShot(missionSoundFailed);

        DontDestroyOnLoad(audioSource);
    }

    public void MissionSoundCompleted()
    {
        AudioSource audioSource = new GameObject().AddComponent<AudioSource>();    
        audioSource.gameObject.AddComponent<DestroyAfterSecond>();

          if(missionSoundCompleted)
        audioSource.PlayOneShot(missionSoundCompleted);

        DontDestroyOnLoad(audioSource);
    }

    public void PlayNow()
    {
      Application.LoadLevel(1); 
    }

    public void HowToPlay()
    {
      Application.LoadLevel(11);
    }

    public void MoreGame()
    {
      Application.OpenURL("https://play.google.com/store/apps/developer?id=TorraBex&hl=en");
    }

    public void Website()
    {
      Application.OpenURL("https://play.google.com/store/apps/developer?id=TorraBex&hl=en");
    }

    public void CarCollection(){
     
    }

    public void Back()
    {
        // Scene 1 goes back to scene 0 and every other scene goes to scene 1; timeScale is reset
        // because Pause may have left it at 0.
        if(Application.loadedLevel == 1)
          Application.LoadLevel(0);
        else
          Application.LoadLevel(1);
        Time.timeScale = 1;
    }

    public void StartGame()
    {
      // Only a chosen level other than -1 and 0 loads the race scene.
      if(PlayerPrefs.GetInt("currentLevel") != -1)
      if(PlayerPrefs.GetInt("currentLevel") != 0)
      {
        Application.LoadLevel(3);
      }
    }

    public void Pause()
    {
      // tempPause picks sprite 0 or 1 and flips on each call; timeScale flips separately from 1 to
      // 0, and any value other than 1 becomes 1.
      if(tempPause == 0)
      {
      	tempPause = 1;
      	Debug.Log(tempPause);
      }
      else if(tempPause == 1)
      {
      	tempPause = 0;
      	Debug.Log(tempPause);
      }

      btnPause.GetComponent<Image>().sprite = pausegame[tempPause];
      GoogleADS.GetComponent<GoogleMobileAdsDemoScript>().ShowBanner();
      Time.timeScale = (Time.timeScale==1?0:1);
    }


    public void M_Start_Count_Time()
    {
       StartCoroutine(StartAfterSecond());
    }

    IEnumerator StartAfterSecond()
    {
      yield return new WaitForSeconds(3f);
        M_Start = true;
    }

    public float GetTimeCount()
    {
    	return m_TimeCount;
    }

    public void Next()
    {
      if(PlayerPrefs.HasKey("currentCar"))
      {
        // Wraps the car index within 0 to 3, the four entries CarInformation holds; nothing
        // happens until the key exists.
        if (PlayerPrefs.GetInt ("currentCar") < 3) 
        {
          PlayerPrefs.SetInt("currentCar",PlayerPrefs.GetInt ("currentCar")+1);
        }
        else if(PlayerPrefs.GetInt("currentCar") >= 3)
        {
          PlayerPrefs.SetInt("currentCar",0);     
        }      
      }
    }

    public void Previous()
    {
      if (PlayerPrefs.HasKey ("currentCar")) 
      {
        if (PlayerPrefs.GetInt ("currentCar") > 0) 
        {
          PlayerPrefs.SetInt ("currentCar", PlayerPrefs.GetInt ("currentCar")-1);
        }
        else if( PlayerPrefs.GetInt("currentCar") <= 0)
        {
          PlayerPrefs.SetInt("currentCar",3);
        }
      }
    }

    public void LevelSelection()
    {
    	// CarInformation sets allowStart to 1 only while the selected car is unlocked.
    	if(PlayerPrefs.GetInt("allowStart") == 1)
        Application.LoadLevel(2);
    }

    public void Nitro()
    {
    	m_nitro.AddNitro();
    }

    public void UnNitro()
    {
    	m_nitro.UnNitro();
    }

    public void Throttle()
    {
    	// Inputs are ignored until StartAfterSecond sets M_Start, three seconds after
    	// M_Start_Count_Time.
    	if(M_Start)
    		m_CarUserControl.Throttle();
    }

    public void Brake()
    {
      if(M_Start)
    	m_CarUserControl.Brake();
    }

	public void UnThrottle()
    {
    	if(M_Start)
    		m_CarUserControl.UnThrottle();
    }

    public void UnBrake()
    {
      if(M_Start)
    	m_CarUserControl.UnBrake();
    }

    public void TurnLeft()
    {
      if(M_Start)
    	m_CarUserControl.TurnLeft();
    }

    public void TurnRight()
    {
      if(M_Start)
    	m_CarUserControl.TurnRight();
    }

    public void ReturnLeftRight()
    {
      if(M_Start)
    	m_CarUserControl.ReturnLeftRight();
    }

    public void UpThrottle()
    {
      if(M_Start){
    	// Shifts up one gear before throttling; DownThrottle shifts down in the same way.
    	m_CarUserControl.ChangeGear(1);
      m_CarUserControl.Throttle();
      }
    }

    public void DownThrottle()
    {
      if(M_Start)	{
    	m_CarUserControl.ChangeGear(-1);
      m_CarUserControl.Throttle();
      }
    }

    public void btnPlayAgain()
    {
        Application.LoadLevel(Application.loadedLevel);
    }

    public void btnMainMenu()
    {
       Application.LoadLevel(1);
    }

    public void btnOK()
    {
    // PlayerPrefs keys are case-sensitive, so "Money" and "Level" are separate entries from
    // "money" and "level". The level counter advances only when the finished mission equals it.
    PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + missionData.moneyMission[currentMission]);

    if(currentMission == PlayerPrefs.GetInt("Level"))
        PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 1);

      Application.LoadLevel(1);

    }

    public bool getKeyFailed()
    {
    	return keyFailed;
    }

}
