using UnityEngine;

public class dream : MonoBehaviour {
	public SpriteRenderer sleep_background;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Reapplied every frame: RGB is kept and any other alpha change is overridden.
		sleep_background.color = new Vector4 (sleep_background.color.r, sleep_background.color.g, sleep_background.color.b, 30);
	}
}
