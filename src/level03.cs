using UnityEngine;

/// <summary>
/// Runs one timed level: the pet crosses leftward once a delay passes, a tap kills it, and a
/// completed crossing adds one to the stored level score.
/// </summary>
public class level03 : MonoBehaviour {

	public GameObject player;
	public GameObject start;
	public GameObject fake_add;
	float bound;
	int level_score;
	bool falling;
	public int gamestate;
	public float speedx, speedy, upper_limit, lower_limit;
	public GameObject sound_play;
	public GameObject screen;
	public float time;
	// Use this for initialization
	void Start () {
		// The stored score carries over between levels; the field's own value only serves as the
		// default when no key exists yet.
		level_score = PlayerPrefs.GetInt("level score", level_score);
		falling = false;
		Vector3 pos1 = Camera.main.ScreenToWorldPoint(new Vector3(0,0, 0));
		// One world unit past the left screen edge, so the pet counts as across only once it is
		// fully off screen.
		bound = pos1.x-1f;
		
	}
	
	// Update is called once per frame
	void Update () {
		// Only acts while main_handler reports state 1; setting it to 0 on a tap stops this from
		// running again.
		if (this.GetComponent<main_handler>().gamestate == 1) {
				if(Input.GetMouseButtonDown(0))
				{
					killed();
					this.GetComponent<main_handler>().gamestate=0;
				}
				else if(player.transform.position.x>bound)
				{    	
					time += Time.deltaTime;
					fake_add.SetActive(true);
					// The pet waits 7 seconds before it starts hopping.
					if(time>7)
					{
						puppy_move();
					}
					
					
				}
				
				
				else
				{
					// This branch runs every frame after the pet is past the edge, so it saves the
					// score read in Start plus one, not a count of frames.
					screen.SetActive(true);
					PlayerPrefs.SetInt("level score", level_score+1);
				}
			
		}
	}
	/// <summary>
	/// One hop step: rises until upper_limit, then falls until lower_limit, then plays landing clip
	/// 2 and starts the next rise.
	/// </summary>
	void puppy_move()
	{
						if(player.transform.position.y<upper_limit && !falling)
						{
							player.transform.position += new Vector3(-Time.deltaTime*speedx,Time.deltaTime*speedy,0);
							falling=false;
						}
						else if (player.transform.position.y > lower_limit)
						{
							player.transform.position += new Vector3(-Time.deltaTime*speedx,-(Time.deltaTime*speedy),0);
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
		this.GetComponent<puppy_current>().enabled = true;

	}

}
