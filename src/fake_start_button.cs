using UnityEngine;

public class fake_start_button : MonoBehaviour {
    public GameObject floor;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Shown once gamestate reaches 1; nothing here hides it again.
        if (floor.GetComponent<main_handler>().gamestate == 1)
        {
            renderer.enabled = true;
        }
	}
}
