using UnityEngine;

public class replay_button : MonoBehaviour {

	public GameObject sound_play;
	public GameObject screen;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Plays click clip 0 and shows the screen.
	/// </summary>
	void reply_button()
	{
		sound_play.audio.clip = sound_play.GetComponent<sounds>().audioclip_[0];
		sound_play.audio.Play();
		screen.SetActive(true);
		
	}
}
