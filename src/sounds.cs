using UnityEngine;

public class sounds : MonoBehaviour {

	public AudioClip[] audioclip_;
	public int check;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Others(int index)
	{
		// Index must be within audioclip_, or this throws before any sound plays.
		GetComponent<AudioSource> ().clip = audioclip_[index];
		GetComponent<AudioSource> ().Play ();
	}
}
