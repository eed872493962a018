/*
 * Places the object one world unit in from the screen's bottom-right corner, and shows its
 * renderer once floor's main_handler reports gamestate 1; nothing here hides it again.
 */
using UnityEngine;

public class skip_button : MonoBehaviour {
	public GameObject floor;
	float bound;

	void Start () {
		Vector3 maxBound = Camera.main.ScreenToWorldPoint (new Vector3 (Screen.width, 0, 0));
		bound = maxBound.x - 1.0f;
		transform.position = new Vector3(bound, maxBound.y + 1.0f, transform.position.z);
	}

	void Update () {
		if (floor.GetComponent<main_handler>().gamestate == 1) {
			GetComponent<Renderer>().enabled = true;
		}
	}
}
