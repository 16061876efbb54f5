/*
 * Unlocks this level button once saved progress reaches its level; on selection it records the
 * level and its money reward.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level : MonoBehaviour {
	[SerializeField] int level,money,star;
	[SerializeField] GameObject lockObj;
	void Start () {
	}
	
	void Update () {
		if(level <= PlayerPrefs.GetInt("level"))
		{
			lockObj.SetActive(false);	
		}
	}

	public void CurrentLevel()
	{
		PlayerPrefs.SetInt("currentLevel", level);
		PlayerPrefs.SetInt("levelMoney", money);
	}
}
