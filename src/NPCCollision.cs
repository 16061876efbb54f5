using UnityEngine;

public class NPCCollision : MonoBehaviour {
	[SerializeField]
	AudioClip m_AudioCollision;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision col){
		
		// Each collision creates its own quiet one-shot audio object at the camera, removed by
		// DestroyAfterSecond.
		GameObject root = new GameObject ();
		AudioSource audio = root.AddComponent<AudioSource> ();
		audio.clip = m_AudioCollision;
		root.transform.position = Camera.main.transform.position;
		audio.volume = .05f;
		audio.Play ();
		root.AddComponent<DestroyAfterSecond> ();
	}
}
