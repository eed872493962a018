/*
 * Runs a level in which the pet hops left across the screen on a fixed timetable unless the player
 * clicks. While main_handler.gamestate is 1, a click hands over to the death animation and sets
 * gamestate to 0, so this script stops acting. Otherwise time picks a hop or settle phase each
 * frame. Once the pet's x passes bound, the success screen shows and the stored level score
 * becomes the value read in Start plus one.
 */
using UnityEngine;

public class level04 : MonoBehaviour {
	
	public GameObject player;
	public GameObject start;
	float bound;
	int level_score;
	bool falling;
	public int gamestate;
	public float speedx, speedy, time, upper_limit, lower_limit;
	public GameObject sound_play;
	public GameObject screen;
	// Use this for initialization
	void Start () {
		level_score = PlayerPrefs.GetInt("level score", level_score);
		time = 0;
		falling = false;
		Vector3 pos1 = Camera.main.ScreenToWorldPoint(new Vector3(0,0, 0));
		// bound is one world unit left of the screen's left edge, taken from the bottom-left
		// screen corner.
		bound = pos1.x-1f;
		
	}
	
	// Update is called once per frame
	void Update () {
		if (this.GetComponent<main_handler>().gamestate == 1) {
					if(Input.GetMouseButtonDown(0))
					{	
						// killed turns off the player's puppy_move and turns on puppy_current on
						// this object.
						killed();
						this.GetComponent<main_handler>().gamestate=0;
					}
					else if(player.transform.position.x>bound)
					{    	
						time += Time.deltaTime;
						// Timetable in seconds: hop 0–2, settle 2–4, hop 4–8, settle 8–16, hop
						// 16–18, settle 18–23, then hop from 23 on.
						if(time<2)
						{
							puppy_move();
						}
						else if(time<4)
						{
							puppy_stop();
						}
						else if(time<8)
						{
							puppy_move();
						}
						
						else if(time<10)
						{
							puppy_stop();
						}
						else if(time<12)
						{
							puppy_move();
						}
						else if(time<15)
						{
							puppy_stop();
						}
						else if(time<16)
						{
							puppy_stop();
						}
						else if(time<18)
						{
							puppy_move();
						}
						else if(time<23)
						{
							puppy_stop();
						}
						else
						{
							puppy_move();
						}
						
					}
					
					
					else
					{
						screen.SetActive(true);
						PlayerPrefs.SetInt("level score", level_score+1);
					}
				}
		}
		void puppy_move()
	{
						// Rises left until y reaches upper_limit, then falls left. At or below
						// lower_limit the landing clip plays and falling clears, so the next frame
						// rises again.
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
	void puppy_stop()
	{
		if (player.transform.position.y > lower_limit)
		{
			player.transform.position += new Vector3(-Time.deltaTime*speedx,-(Time.deltaTime*speedy),0);
		} }
	void killed()
	{
		
		
		
		
		player.GetComponent<puppy_move>().enabled = false;
		this.GetComponent<puppy_current>().enabled = true;
		
	}
	}
