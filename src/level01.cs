using UnityEngine;

/// <summary>
/// Runs the animal's hopping escape. A tap kills it; leaving past the left edge shows the screen
/// and raises the stored score.
/// </summary>
public class level01 : MonoBehaviour {
    public GameObject player, start;
    float bound;
    bool falling;
    public int level;
    int level_score;
    public float speedx, speedy, upper_limit, lower_limit;
    public GameObject sound_play, screen;

	// Use this for initialization
	void Start () {
        // The first level resets the saved "level score" to 0.
        level_score = 0;
        PlayerPrefs.SetInt("level score", level_score);
        falling = false;
        Vector3 a = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0));
        // bound is one unit beyond the left screen edge, so the animal leaves fully before escape
        // counts.
        bound = a.x-1;
	}
	
	// Update is called once per frame
	void Update () {
        if (GetComponent<main_handler>().gamestate == 1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                killed();
                // With gamestate 0, later taps and movement are ignored here.
                GetComponent<main_handler>().gamestate = 0;
            }
            else if (player.transform.position.x > bound)
            {
                puppy_move();
            }
            else
            {
				screen.SetActive(true);
                // This branch repeats every frame while gamestate stays 1 and the animal is past
                // bound, so it saves the score read in Start plus one, not a count of frames.
                PlayerPrefs.SetInt("level score", level_score+1);
            }
        }
	}

    void puppy_move()
    {
        // Rises at speedy until upper_limit, then falling keeps it descending until lower_limit.
        // There the landing sound plays and falling is cleared.
        if (player.transform.position.y < upper_limit && falling == false)
        {
            player.transform.position = player.transform.position + new Vector3(-Time.deltaTime * speedx, Time.deltaTime * speedy, 0);
            falling = false;
        }
        else if (player.transform.position.y > lower_limit)
        {
            player.transform.position = player.transform.position + new Vector3(-Time.deltaTime * speedx, -(Time.deltaTime * speedy), 0);
            falling = true;
        }
        else
        {
            sound_play.audio.clip = sound_play.GetComponent<sounds>().audioclip_[2];
            sound_play.audio.Play();
            falling = false;
        }
    }
    void killed()
    {
        player.GetComponent<puppy_move>().enabled = false;
        GetComponent<puppy_current>().enabled = true;
    }
}
