using UnityEngine;

public class screen_disappear : MonoBehaviour {
	public int level;

	float a;
	// Use this for initialization
	void Start () {
		a = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Alpha climbs about 1 per second, so the fade takes roughly 0.92 seconds.
		if (a < 0.92) {
			a = a + Time.deltaTime * 1f;
			GetComponent<Renderer> ().material.color = new Vector4(0, 0, 0, a);
		} else {
			// Takes effect at frame end; LoadLevel runs on every later frame until the scene
			// swaps.
			Destroy (GameObject.Find ("admob"));
			Application.LoadLevel (level);
		}
	}  
}
