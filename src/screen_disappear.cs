using UnityEngine;

public class screen_disappear : MonoBehaviour {
	public int level;

	float alpha;
	// Use this for initialization
	void Start () {
		alpha = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Alpha climbs about 1 per second, so the fade takes roughly 0.92 seconds.
		if (alpha < 0.92) {
			alpha = alpha + Time.deltaTime * 1f;
			GetComponent<Renderer> ().material.color = new Vector4(0, 0, 0, alpha);
		} else {
			// Takes effect at frame end; LoadLevel runs on every later frame until the scene
			// swaps.
			Destroy (GameObject.Find ("admob"));
			Application.LoadLevel (level);
		}
	}  
}
