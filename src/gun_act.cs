/*
 * When the player clicks during gamestate 1, plays the shot sound, aims the gun at target1, and
 * runs a short recoil and muzzle-flash animation, then loads level 1 after about 1.8 seconds.
 * Start pins the gun one world unit inside the right screen edge.
 */
using UnityEngine;

public class gun_act : MonoBehaviour {
    public float time;
    bool firing;
    public bool check1;
    public GameObject target, target1, sound_play;
    float bound;
    public Sprite[] fire_;
    public float time_to_change;
    public GameObject shot;
    float time_to_fire;
    int i;

	// Use this for initialization
	void Start () {
        firing = false;
        time = 0;
        time_to_fire = 0;
        i = 0;
        Vector3 a = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0));
        bound = a.x-1;
        transform.position = new Vector3(bound, transform.position.y, transform.position.z);
	}
	
	// Update is called once per frame
	void Update () {
        if (target.GetComponent<main_handler>().gamestate == 1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                sound_play.audio.clip = sound_play.GetComponent<sounds>().audioclip_[1];
                sound_play.audio.Play();
                firing = true;
                transform.LookAt(new Vector3(target1.transform.position.x, target1.transform.position.y, target1.transform.position.z));
                transform.Rotate(new Vector3(0, 90, 0));
            }
        }
        if (firing)
        {
            fired();
            // Recoil timeline, with time reset in Start: from 0 to 0.1 s the gun moves right at
            // one unit per second, from 0.1 to 0.2 s it moves back, and then it idles until time
            // passes 1.8 s.
            if (time < 0.1)
            {
                transform.position = transform.position + new Vector3(Time.deltaTime, 0, 0);
                time = time + Time.deltaTime;
            }
            else if (time < 0.2)
            {
                transform.position = transform.position + new Vector3(-Time.deltaTime, 0, 0);
                time = time + Time.deltaTime;
            }
            else if (time > 1.8)
            {
                firing = false;
                Application.LoadLevel(1);
            }
            else
            {
                time = time + Time.deltaTime;
            }
        }
	}

    /// <summary>
    /// Shows the shot and steps through fire_, moving to the next sprite whenever time_to_fire
    /// exceeds time_to_change, and hides the shot after the last sprite. The index i is set only in
    /// Start, so the flash plays once per scene load.
    /// </summary>
    void fired()
    {
        shot.renderer.enabled = true;
        if (i < fire_.Length)
        {
            if (time_to_fire > time_to_change)
            {
                shot.GetComponent<SpriteRenderer>().sprite = fire_[i];
                time_to_fire = 0;
                i++;
            }
            else
            {
                time_to_fire = time_to_fire + Time.deltaTime;
            }
        }
        else {
            shot.renderer.enabled = false;
        }
    }
}
