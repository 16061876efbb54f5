/*
 * Drives a ten-level selector that shows the chosen level large between its previous and next
 * neighbours, wrapping from 9 back to 0. The chosen index and the highest unlocked index (key
 * Level) are stored in PlayerPrefs, and any index at or below Level counts as unlocked. Each move
 * rewraps the indices, refreshes images and texts, then recomputes clock visibility. That last
 * step decides whether btnPlay starts the level.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISelectLevel : MonoBehaviour
{
	[SerializeField]
	private GameObject levelBig;

	[SerializeField]
	private GameObject levelSmall1;

	[SerializeField]
	private GameObject levelSmall2;

	[SerializeField]
	private Image[] imageBig;

	[SerializeField]
	private Image[] imageSmall;

	[SerializeField]
	private Text textLevelBig;

	[SerializeField]
	private Text textLevelSmall1;

	[SerializeField]
	private Text textLevelSmall2;

	[SerializeField]
	private GameObject clockBig;

	[SerializeField]
	private GameObject ClockSmall1;

	[SerializeField]
	private GameObject ClockSmall2;

	[SerializeField]
	private GameObject DialogInformation;

	private int currentLevel;
	private int currentLevel1;
	private int currentLevel2;
	private int level;

	/// <summary>
	/// True when the large-slot level is unlocked; SetClock writes it and btnPlay reads it.
	/// </summary>
	private bool iskeyblock;

	void Start ()
	{
		// With no saved data, index 0 is both selected and the only unlocked level.
		if (!PlayerPrefs.HasKey ("currentLevel")) {
			PlayerPrefs.SetInt ("currentLevel", 0);
		}
		if (!PlayerPrefs.HasKey ("Level")) {
			PlayerPrefs.SetInt ("Level", 0);
		}
		currentLevel = PlayerPrefs.GetInt ("currentLevel");
		level = PlayerPrefs.GetInt ("Level");
		Debug.Log (currentLevel);
		SetCurrentLevel ();
		SetImageLevel ();
		SetClock ();
		Debug.Log (currentLevel);
	}



	void Update ()
	{

	}

	public void  btnNext ()
	{

		currentLevel = currentLevel + 1;
		SetCurrentLevel ();
		SetImageLevel ();
		SetClock ();

		PlayerPrefs.SetInt ("currentLevel", currentLevel);
	}

	public void btnPrivious ()
	{
		currentLevel = currentLevel - 1;
		SetCurrentLevel ();
		SetImageLevel ();
		SetClock ();

		PlayerPrefs.SetInt ("currentLevel", currentLevel);
	}

	public void SetImageLevel ()
	{
		// Both image arrays need at least ten entries, one per level index.
		levelBig.GetComponent<Image> ().sprite = imageBig [currentLevel].sprite;
		levelSmall1.GetComponent<Image> ().sprite = imageSmall [currentLevel1].sprite;
		levelSmall2.GetComponent<Image> ().sprite = imageSmall [currentLevel2].sprite;
		// Indices are zero-based and labels add one, so index 0 shows as LEVEL 1.
		textLevelBig.text = "LEVEL " + (currentLevel + 1).ToString ();
		textLevelSmall1.text = "LEVEL" + (currentLevel1 + 1).ToString ();
		textLevelSmall2.text = "LEVEL" + (currentLevel2 + 1).ToString ();
	}

	/// <summary>
	/// Wraps currentLevel into 0 to 9 with one shift of 10, then sets the previous and next
	/// neighbours. Example: 0 gives neighbours 9 and 1, and 9 gives 8 and 0.
	/// </summary>
	public void SetCurrentLevel ()
	{
		if (currentLevel < 0) {
		
			currentLevel = currentLevel + 10;
		}
		if (currentLevel > 9) {
			currentLevel = currentLevel - 10;
		}
			
		currentLevel1 = currentLevel - 1;
		if (currentLevel1 < 0) {
			currentLevel1 = currentLevel1 + 10;
		}
		currentLevel2 = currentLevel + 1;
		if (currentLevel2 > 9) {
			currentLevel2 = currentLevel2 - 10;
		}
	}

	public void SetClock ()
	{
		
		// Compares each index with the highest unlocked one; with Level 2, indices 0 to 2 show no
		// clock.
		if (currentLevel <= level) {
			clockBig.SetActive (false); 
			iskeyblock = true;
		} else {
			clockBig.SetActive (true);
			iskeyblock = false;
		}



		if (currentLevel1 <= level) {
			ClockSmall1.SetActive (false);
		} else {
			ClockSmall1.SetActive (true);
		}
		if (currentLevel2 <= level) {
			ClockSmall2.SetActive (false);
		} else {
			ClockSmall2.SetActive (true);
		}



	}

	public void btnBack ()
	{
		Application.LoadLevel(1);
	}

	public void btnPlay ()
	{
		if (iskeyblock) {
			// Scene 3 loads only for an unlocked level; otherwise the information dialog opens.
			Application.LoadLevel(3);
		} else {
			DialogInformation.SetActive (true);
		}
	}

	public void btnOK ()
	{
		DialogInformation.SetActive (false);
	}



}
