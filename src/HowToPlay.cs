/*
 * Steps through a short tutorial. Each control callback moves index to the next instruction and
 * turns on that step's animator, and Update copies the matching text into the label. The final
 * steering step waits three seconds, then loads scene 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class HowToPlay : MonoBehaviour {
	string[] instruction = new string[]{
		"Click throttle to continue", "Click brake to continue", "Click gear to continue", "Click steering to continue", "Back to main menu after 3 second"
	};
	[SerializeField]
	Text t_Instruction;
	[SerializeField]
	Animator[] animator;

	int index;

	// Use this for initialization
	void Start () {
		// index starts at 0, so the first animator is shown before any input.
		animator [index].gameObject.SetActive (true);
	
	}
	
	// Update is called once per frame
	void Update () {
		t_Instruction.text = instruction [index];
	}
	public void MainMenu(){
		Application.LoadLevel (0);
	}
	public void Throttle(){
		index = 1;
		animator [1].gameObject.SetActive (true);

	}
	public void Brake(){
		index = 2;
		animator [2].gameObject.SetActive (true);
	}
	public void Gear(){
		
		index = 3;
		animator [3].gameObject.SetActive (true);
	}
	public void Steering(){
		index = 4;
		// Shows the last instruction, then returns to the menu through the coroutine after 3
		// seconds.
		StartCoroutine (BackToMainMenu ());
	}
	IEnumerator BackToMainMenu(){
		yield return new WaitForSeconds(3);
		MainMenu ();
	}
}
