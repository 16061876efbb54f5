/*
 * Mutes or restores the global AudioListener volume, showing sprite 0 for muted and 1 for on;
 * Start truncates the current volume to choose the sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class Volume : MonoBehaviour {
	[SerializeField] Sprite[] volume;
	int on = 1;
	void Start () {
	 on = (int)AudioListener.volume;
	 GetComponent<Image>().sprite = volume[on];
	}
	
	void Update () {
	
	}

	public void ChangeVolume()
	{
		if(on == 1)
		 {
		 	on = 0;
		 }
		 else
		 {
		 	on = 1;
		 }

		AudioListener.volume = on;
		GetComponent<Image>().sprite = volume[on];
	}

}
