/*
 * Keeps a four-entry table of tuning values, one per car, filled first from hard-coded defaults
 * and then from any values saved in PlayerPrefs. Four UI fill bars show the entry for the saved
 * "currentCar" index. Each frame it checks whether that car is unlocked, which toggles the
 * purchase overlay and the "allowStart" flag read by UIManager.LevelSelection. It also re-finds
 * the Player-tagged car and applies the suspension value to its wheel colliders. Awake must run
 * CarDefine before LoadData, because loading writes into the array that CarDefine creates.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarInformation : MonoBehaviour 
{    
	int currentSelection;
	string[] m_Car;
	struct INFO
	{
	  public float gearBox;
	  public float suspention;
	  public float antiRoll;
	  public float rideHeight;
	};

	INFO[] info;
	[SerializeField] private Image m_GearBox;
	[SerializeField] private Image m_Suspention;
	[SerializeField] private Image m_AntiRoll;
	[SerializeField] private Image m_RideHeight;
	[SerializeField] private GameObject m_ColliderParent;
	[SerializeField] GameObject unlockCar;
	WheelCollider[] m_WheelCollider;
	/// <summary>
	/// -1 means no car is bound yet, so the first LateUpdate without a collider parent binds the
	/// current car.
	/// </summary>
	int m_CurrentCar =-1;
	/// <summary>
	/// Prices by car index; index 0 costs nothing, matching car1 being unlocked by default in
	/// Awake.
	/// </summary>
	int[] carSprice = new int[4]{0,5000,20000,50000};
	[SerializeField] Text m_CarSprice;
	[SerializeField] Text m_CarName;

    void Awake()
    {
    	// Cleared on every load; LateUpdate sets it back to 1 once it sees that the selected car
    	// is unlocked.
    	PlayerPrefs.SetInt("allowStart",0);

    	// Only the first car starts unlocked; flags that already exist, including bought cars, are
    	// left as they are.
    	if (!PlayerPrefs.HasKey ("car1"))
        {
      		PlayerPrefs.SetInt("car1", 1);
        }

        if (!PlayerPrefs.HasKey ("car2"))
        {
      		PlayerPrefs.SetInt("car2", 0);
        }

        if (!PlayerPrefs.HasKey ("car3"))
        {
      		PlayerPrefs.SetInt("car3", 0);
        }

        if (!PlayerPrefs.HasKey ("car4"))
        {
      		PlayerPrefs.SetInt("car4", 0);
        }

    	CarDefine();
    	LoadData();

    	// A missing gearBox0 key marks a first run: the defaults are written out and read back, so
    	// the table matches what is stored.
    	if(!PlayerPrefs.HasKey ("gearBox0"))
	    {
	    	PlayerPrefsData();
	    	LoadData();
	    }

	    UpdateInfo();    	
    }

    void LateUpdate()
    {
		// Unlock keys are 1-based: car index 0 reads "car1" and index 3 reads "car4".
		if(PlayerPrefs.GetInt("car" + (PlayerPrefs.GetInt("currentCar")+1).ToString()) == 1)
		{
			unlockCar.SetActive(false);
			PlayerPrefs.SetInt("allowStart",1);
		}
		else if(PlayerPrefs.GetInt("car" + (PlayerPrefs.GetInt("currentCar")+1).ToString()) == 0)
		{
			unlockCar.SetActive(true);
			PlayerPrefs.SetInt("allowStart",0);	
		}

    	// && binds tighter than ||, so this re-binds when the index changed and nothing is bound,
    	// or when the bound car object is inactive.
    	if(m_CurrentCar != PlayerPrefs.GetInt("currentCar") && !m_ColliderParent 
    			|| m_ColliderParent && !m_ColliderParent.activeSelf)
    	{

    		m_ColliderParent =  GameObject.FindGameObjectWithTag("Player");
    		m_CurrentCar = PlayerPrefs.GetInt("currentCar");
    		m_WheelCollider = m_ColliderParent.GetComponent<SAICSmartAICar>().GetWheelCollider();  
    	}

    	UpdateInfo();
    }

    private void SetSuspention()
    {

    	for(int i = 0; i < m_WheelCollider.Length; i++)
    	{
    		// The stored value is divided by 5 and applied only when the result is above 0.1: 0.40
    		// gives 0.08 and leaves the collider unchanged, while 0.80 gives 0.16 and is applied.
    		if(info[m_CurrentCar].suspention/5 > 0.1f)
    		m_WheelCollider[i].suspensionDistance = info[m_CurrentCar].suspention/5;
    	}
    }

    public void PlayerPrefsData()
    {
    	if(!PlayerPrefs.HasKey("currentCar"))
    	{
    		PlayerPrefs.SetInt("currentCar",0);
    	}

    	for(int i = 0; i < 4; i++)
    	{
    		string key = "gearBox" + i;
    		CreateData(key, info[i].gearBox);

    		key = "suspention" + i;
    		CreateData(key, info[i].suspention);

    		key = "antiroll" + i;
    		CreateData(key, info[i].antiRoll);

    		// Ride height is stored under "sideheight"; LoadData must use the same four key
    		// spellings.
    		key = "sideheight" + i;
    		CreateData(key, info[i].rideHeight);
    	}
    }

    /// <summary>
    /// An existing key is overwritten with the default; a missing key is created with it.
    /// </summary>
    private void CreateData(string key, float value)
    {
     	if (PlayerPrefs.HasKey (key))
        {
      		PlayerPrefs.SetFloat(key, value);
        }
        else
        {
   		   PlayerPrefs.SetFloat(key, value);
        }
    }

    void LoadData()
    {
    	for(int i = 0; i < 4; i++)
    	{
    		string key = "gearBox" + i;
    		Load(key,0,i);

    		key = "suspention" + i;
    		Load(key,1,i);

    		key = "antiroll" + i;
    		Load(key,2,i);

    		key = "sideheight" + i;
    		Load(key,3,i);
    	}
    }

    /// <summary>
    /// arrayIndex selects the field (0 gear box, 1 suspension, 2 anti-roll, 3 ride height); a
    /// missing key leaves the CarDefine default in place.
    /// </summary>
    private void Load(string key, int arrayIndex, int position)
    {
     	if (!PlayerPrefs.HasKey (key))
        {
      		return; 
        }

        switch(arrayIndex)
        {
        	case 0:
        	info[position].gearBox = PlayerPrefs.GetFloat(key);
        	break;
        	case 1:
        	info[position].suspention = PlayerPrefs.GetFloat(key);
        	break;
        	case 2:
        	info[position].antiRoll = PlayerPrefs.GetFloat(key);
        	break;
        	case 3:
        	info[position].rideHeight = PlayerPrefs.GetFloat(key);
        	break;
        }
    }

    private void CarDefine()
    {
		m_Car = new string[4]{"car1","car2","car3","car4"};
		info = new INFO[4];
		info[0] = new INFO(){gearBox = 0.31f, suspention = 0.40f, antiRoll = 0.51f, rideHeight = 0.30f};
		info[1] = new INFO(){gearBox = 0.41f, suspention = 0.32f, antiRoll = 0.53f, rideHeight = 0.41f};
		info[2] = new INFO(){gearBox = 0.50f, suspention = 0.50f, antiRoll = 0.35f, rideHeight = 0.32f};
		info[3] = new INFO(){gearBox = 0.42f, suspention = 0.43f, antiRoll = 0.30f, rideHeight = 0.54f};

    }

    public void UpdateInfo()
    {
    	// The bars follow the "currentCar" preference, while suspension, name and price below
    	// follow m_CurrentCar, which changes only when LateUpdate re-binds the car.
    	m_GearBox.fillAmount = info[PlayerPrefs.GetInt("currentCar")].gearBox;
    	m_Suspention.fillAmount = info[PlayerPrefs.GetInt("currentCar")].suspention;
    	m_AntiRoll.fillAmount = info[PlayerPrefs.GetInt("currentCar")].antiRoll;
    	m_RideHeight.fillAmount = info[PlayerPrefs.GetInt("currentCar")].rideHeight;

    	if(m_ColliderParent)
    	{
  	      SetSuspention();
    	  m_CarName.text = m_ColliderParent.name;
    	  m_CarSprice.text = carSprice[m_CurrentCar].ToString() + " $";
    	}
   
    }

    /// <summary>
    /// Raises one value by 0.2 while it is below 1, so it can end above 1: 0.31 steps to 0.51,
    /// 0.71, 0.91 and 1.11, then stops. Only the in-memory table changes.
    /// </summary>
    public void GearBoxLong(int index)
    {

    	switch(index)
    	{
    		case 0:
    			if(info[PlayerPrefs.GetInt("currentCar")].gearBox < 1f)
    			{
    				info[PlayerPrefs.GetInt("currentCar")].gearBox += 0.2f;
				}
    		break;
    		case 1:
    			if(info[PlayerPrefs.GetInt("currentCar")].suspention < 1f)
    			{
    				info[PlayerPrefs.GetInt("currentCar")].suspention += 0.2f;
				}
    		break;
    		case 2:
    			if(info[PlayerPrefs.GetInt("currentCar")].antiRoll < 1f)
    			{
    				info[PlayerPrefs.GetInt("currentCar")].antiRoll += 0.2f;
				}
    		break;
    		case 3:
    			if(info[PlayerPrefs.GetInt("currentCar")].rideHeight < 1f)
    			{
    				info[PlayerPrefs.GetInt("currentCar")].rideHeight += 0.2f;
				}
    		break;
    	}
    }

    /// <summary>
    /// Lowers by 0.2 while above 0, so a value can end below 0: 0.31 becomes 0.11, then -0.09, then
    /// stops.
    /// </summary>
    public void GearBoxShort(int index)
    {

    	switch(index)
    	{
    		case 0:
    			if(info[PlayerPrefs.GetInt("currentCar")].gearBox > 0f)
    			{
    				info[PlayerPrefs.GetInt("currentCar")].gearBox -= 0.2f;
				}
    		break;
    		case 1:
    			if(info[PlayerPrefs.GetInt("currentCar")].suspention > 0f)
    			{
    				info[PlayerPrefs.GetInt("currentCar")].suspention -= 0.2f;
				}
    		break;
    		case 2:
    			if(info[PlayerPrefs.GetInt("currentCar")].antiRoll > 0f)
    			{
    				info[PlayerPrefs.GetInt("currentCar")].antiRoll -= 0.2f;
				}
    		break;
    		case 3:
    			if(info[PlayerPrefs.GetInt("currentCar")].rideHeight > 0f)
    			{
    				info[PlayerPrefs.GetInt("currentCar")].rideHeight -= 0.2f;
				}
    		break;
		}
    }

    /// <summary>
    /// With 25000 money and car index 2 (price 20000), "car3" becomes 1 and 5000 remains;
    /// LateUpdate then hides the overlay.
    /// </summary>
    public void UnLock()
    {
    	int money = PlayerPrefs.GetInt("money");
    	if(carSprice[PlayerPrefs.GetInt("currentCar")] <= money)
    	{
	      PlayerPrefs.SetInt("car" + (PlayerPrefs.GetInt("currentCar") + 1).ToString(), 1);
	      PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money") - carSprice[PlayerPrefs.GetInt("currentCar")]);
    	}
    }
}
