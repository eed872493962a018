using UnityEngine;

public class start_button : MonoBehaviour {
	public GameObject target;
	public GameObject sound_play;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	void start_btn()
	{
		target.GetComponent<main_handler>().gamestate = 1;
		// Clip 0 of the sounds component is the start sound.
		sound_play.GetComponent<AudioSource>().clip = sound_play.GetComponent<sounds>().audioclip_[0];
		sound_play.GetComponent<AudioSource> ().Play ();
		// Deactivating the button stops it from starting play a second time.
		gameObject.SetActive(false);
	}
}
