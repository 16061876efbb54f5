/*
 * Drives a four-car carousel in which one large slot shows the selected car and three small slots
 * show the next three in wrap-around order. The selection, each car's ownership flag and the money
 * balance live in PlayerPrefs; the flags use keys Car1 to Car4, with 1 meaning owned. Next and
 * Privious shift the index, then call SetCurrentCar, SetImageCar and SetClock in that order, so
 * indices are wrapped before they index sprites, names and clock objects. Buying goes through
 * btnBuy then btnYes, and playing is allowed only when the large-slot car is owned.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISelectCar : MonoBehaviour
{
	[SerializeField]
	private GameObject Car1;

	[SerializeField]
	private GameObject Car2;

	[SerializeField]
	private GameObject Car3;

	[SerializeField]
	private GameObject Car4;

	[SerializeField]
	private Sprite[] carImageBig;

	[SerializeField]
	private Sprite[] carImageSmall;

	[SerializeField]
	private Text txtMoney;

	[SerializeField]
	private Text txtPrice;

	[SerializeField]
	private Text txtNameCar1;

	[SerializeField]
	private Text txtNameCar2;

	[SerializeField]
	private Text txtNameCar3;

	[SerializeField]
	private Text txtNameCar4;

	[SerializeField]
	private GameObject[] clock;

	[SerializeField]
	private GameObject dialogBuyCar;

	[SerializeField]
	private GameObject dialogInformation;

	[SerializeField]
	private GameObject dialogInformation2;

	/// <summary>
	/// Display names for indices 0 to 3; the big and small sprite arrays and the clock array need
	/// the same four indices.
	/// </summary>
	private string[] carName = new string[] {
		"Mitsubishi Evo9",
	 	"Citroen Xsara",
		"Lexus",
		"BMW",
	};

	private int currentCar;

	private int currentCar2;

	private int currentCar3;

	private int currentCar4;

	private int sumCar;

	/// <summary>
	/// True when the car in the large slot is owned; only SetClock writes it and btnPlay reads it.
	/// </summary>
	private bool keyClock;

	private Mission m_mission;

	void Start ()
	{

		if (!PlayerPrefs.HasKey ("Car")) {
			PlayerPrefs.SetInt ("Car", 0);
		}

		// Default keys are seeded before SetClock reads them, and the mission object is created
		// before the first Update reads prices from it.
		StartListCar ();
		m_mission = new Mission();

		currentCar = PlayerPrefs.GetInt ("currentCar");
		SetCurrentCar ();
		SetImageCar ();
		SetClock ();
		
	}

	void Update ()
	{
		// Balance and price are refreshed every frame, so a purchase made in btnYes shows without
		// an explicit UI update.
		txtMoney.text = PlayerPrefs.GetInt ("Money").ToString();
		txtPrice.text = m_mission.moneyPriceCar[currentCar].ToString();
	}

	/// <summary>
	/// Wraps currentCar into 0 to 3 with a single add or subtract of 4, which is enough for
	/// one-step moves, then derives the next three indices. Example: currentCar 3 gives 0, 1 and 2.
	/// </summary>
	public void SetCurrentCar ()
	{
		if (currentCar > 3) {
			currentCar = currentCar - 4;
		}
		if (currentCar < 0) {
			currentCar = currentCar + 4;
		}
		currentCar2 = currentCar + 1;
		if (currentCar2 > 3) {
			currentCar2 = currentCar2 - 4;
		}
		currentCar3 = currentCar + 2;
		if (currentCar3 > 3) {
			currentCar3 = currentCar3 - 4;
		}
		currentCar4 = currentCar + 3;
		if (currentCar4 > 3) {
			currentCar4 = currentCar4 - 4;
		}

	}

	public void SetImageCar ()
	{
		Car1.GetComponent<Image> ().sprite = carImageBig [currentCar];
		Car1.GetComponent<Image> ().SetNativeSize ();

		Car2.GetComponent<Image> ().sprite = carImageSmall [currentCar2];
		Car2.GetComponent<Image> ().SetNativeSize ();

		Car3.GetComponent<Image> ().sprite = carImageSmall [currentCar3];
		Car3.GetComponent<Image> ().SetNativeSize ();

		Car4.GetComponent<Image> ().sprite = carImageSmall [currentCar4];
		Car4.GetComponent<Image> ().SetNativeSize ();

		txtNameCar1.text = carName[currentCar];
		txtNameCar2.text = carName[currentCar2];
		txtNameCar3.text = carName[currentCar3];
		txtNameCar4.text = carName[currentCar4];

	}

	public void Next ()
	{
		currentCar = currentCar + 1;
		SetCurrentCar ();
		SetImageCar ();
		SetClock ();
		// The stored value is already wrapped, so the next Start reads an index in range.
		PlayerPrefs.SetInt ("currentCar", currentCar);
	}

	public void Privious ()
	{
		currentCar = currentCar - 1;
		SetCurrentCar ();
		SetImageCar ();
		SetClock ();
		PlayerPrefs.SetInt ("currentCar", currentCar);
	}

	public void SetClock ()
	{
	
		// Car index i maps to key Car(i+1); a missing key reads as 0, which leaves the clock
		// shown.
		int value = PlayerPrefs.GetInt ("Car" + (currentCar +1).ToString ());
		int value2 = PlayerPrefs.GetInt ("Car" + (currentCar2 + 1).ToString ());
		int value3 = PlayerPrefs.GetInt ("Car" + (currentCar3+ 1).ToString ());
		int value4 = PlayerPrefs.GetInt ("Car" + (currentCar4+ 1).ToString ());

		if (value == 1) {
			clock [0].SetActive (false);
			keyClock= true;
		}else {
			clock [0].SetActive (true);
			keyClock = false;

		}
		if (value2 == 1) {
               clock [1].SetActive (false);
		}else {
               clock [1].SetActive (true);
		}
		if (value3 == 1) {
			clock [2].SetActive (false);
		}else {
			clock [2].SetActive (true);
		}
		if (value4 == 1) {
			clock [3].SetActive (false);
		}else {
			clock [3].SetActive (true);
		}
	}

	public void StartListCar ()
	{
		if (!PlayerPrefs.HasKey("Car1")) {
			// The first car starts owned and the balance starts at 500; existing values are never
			// overwritten.
			PlayerPrefs.SetInt ("Car1",1);
		}
		if (!PlayerPrefs.HasKey("Car2")) {
			PlayerPrefs.SetInt ("Car2",0);
		}
		if (!PlayerPrefs.HasKey("Car3")) {
			PlayerPrefs.SetInt ("Car3",0);
		}
		if (!PlayerPrefs.HasKey("Car4")) {
			PlayerPrefs.SetInt ("Car4",0);
		}
		if (!PlayerPrefs.HasKey("Money")) {
			PlayerPrefs.SetInt ("Money",500);
		}
	}
	public void btnPlay ()
	{

		// Scene 2 loads only when the large-slot car is owned.
		if (keyClock) {
			Application.LoadLevel (2);
		} else {
			dialogInformation2.SetActive (true);
		}
	}

	public void btnBack ()
	{
		Application.LoadLevel (0);
	}

	public void btnBuy ()
	{
		// This is the only affordability check; btnYes deducts the price without checking again,
		// so it relies on the dialog having been opened from here.
		if(PlayerPrefs.GetInt("Money") >= m_mission.moneyPriceCar[currentCar]){
			dialogBuyCar.SetActive (true);
		} else {
			dialogInformation.SetActive (true);
		}
	}

	public void btnYes ()
	{
		// Ownership is written before SetClock runs, so the clock hides and keyClock turns true
		// straight away.
		PlayerPrefs.SetInt ("Car"+(currentCar+1).ToString()  , 1);
		SetClock ();
		PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - m_mission.moneyPriceCar[currentCar]);
		dialogBuyCar.SetActive (false);
	}

	public void btnNo ()
	{
		dialogBuyCar.SetActive (false);
	}

	public void btnOK ()
	{
		dialogInformation.SetActive (false);
	}

	public void btnOK2 ()
	{
		dialogInformation2.SetActive (false);
	}
}
