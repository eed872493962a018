/*
 * Runs a level with three objects. First player hops left, settles and falls asleep; then player2
 * hops between its own limits; finally player1 hops left off screen. While main_handler.gamestate
 * is 1, a click hides player1 and player2, starts the death sequence on player and ends play.
 * Success is judged by player1's x against bound, which shows the success screen and stores the
 * level score plus one.
 */
using UnityEngine;

public class level14 : MonoBehaviour {
	
	public GameObject player, player1, player2;
	public GameObject start, dream, sleep;
	public Sprite sleep_sprite;
	float bound;
	int level_score;
	bool falling;
	public int gamestate;
	public float speedx, speedy, upper_limit, lower_limit, time, upper_limit2,lower_limit2;
	public GameObject sound_play;
	public GameObject screen;
	
	// Use this for initialization
	void Start () {
		level_score = PlayerPrefs.GetInt("level score", level_score);
		time = 0;
		falling = false;
		Vector3 pos1 = Camera.main.ScreenToWorldPoint(new Vector3(0,0, 0));
		bound = pos1.x-1f;
		
	}
	
	// Update is called once per frame
	void Update () {
			if (this.GetComponent<main_handler>().gamestate == 1) {
				if(Input.GetMouseButtonDown(0))
				{	
				killed();
				this.GetComponent<main_handler>().gamestate=0;
				}
				else if(player1.transform.position.x>bound)
				{
					time += Time.deltaTime;
					// Phases by time: player hops until 4 seconds and settles until 5. Player2
					// then hops until 12 while player keeps settling, and after that player1 hops.
					if(time<4)
					{
						puppy_move(player,upper_limit,lower_limit);
					}
					else if (time<5)
					{
						puppy_stop();
						// The sleep sprite and the sleep and dream objects appear once player is
						// below lower_limit. If player has not got there by 5 seconds, they do not
						// appear.
						if(player.transform.position.y < lower_limit)
						{
							player.GetComponent<SpriteRenderer>().sprite = sleep_sprite;
							sleep.SetActive(true);
							dream.SetActive(true);
						}
					}
					else if(time<12)
					{
						
							puppy_stop();
							player2.SetActive(true);
							puppy_move(player2,upper_limit2,lower_limit2);
						
					}
					else
					{
						player2.SetActive(false);
						puppy_move(player1,upper_limit,lower_limit);
					}
				
				
					
				} 
				else
				{
				    screen.SetActive(true);
					PlayerPrefs.SetInt("level score", level_score+1);
				}
    	}
}
	/// <summary>
	/// Hop for any object between its own limits; all three objects share one falling flag.
	/// </summary>
	void puppy_move(GameObject puppy,float upper,float lower)
	{
		if(puppy.transform.position.y<upper && !falling)
		{
			puppy.transform.position += new Vector3(-Time.deltaTime*speedx,Time.deltaTime*speedy,0);
			falling=false;
		}
		else if (puppy.transform.position.y >lower)
		{
			puppy.transform.position += new Vector3(-Time.deltaTime*speedx,-(Time.deltaTime*speedy),0);
			falling = true;
		} 
		else
		{
			sound_play.audio.clip = sound_play.GetComponent<sounds>().audioclip_[2];
			sound_play.audio.Play();
			falling = false;
		}
		
		
	}
	void puppy_stop()
	{
		// Moves only player, not player1 or player2.
		if (player.transform.position.y > lower_limit)
		{
			player.transform.position += new Vector3(-Time.deltaTime*speedx,-(Time.deltaTime*speedy),0);
		} }
	void killed()
	{
		player1.SetActive(false);
		player2.SetActive(false);
		player.GetComponent<puppy_move>().enabled = false;
		this.GetComponent<puppy_current>().enabled = true;
		
	}
}
