/*
 * Runs a level in which a hammer swings back and forth from the start of play while the pet
 * settles for 7 seconds and then hops left. While main_handler.gamestate is 1, hammer_move runs
 * before the click check each frame. A click starts the death sequence and ends play. Passing
 * bound shows the success screen and stores the level score plus one.
 */
using UnityEngine;

public class level09 : MonoBehaviour {

public GameObject player;
public GameObject start, hammer;
float bound;
int level_score;
bool falling, swinging_back;
int angle;
public int gamestate;
public float speedx, speedy, time, upper_limit, lower_limit;
public GameObject sound_play;
public GameObject screen;
// Use this for initialization
void Start () {
	level_score = PlayerPrefs.GetInt("level score", level_score);
	time = 0;
	falling = false;
	swinging_back =false;
	// angle is the hammer's angle in degrees relative to centre, starting at the -20 end.
	angle = -20;
	Vector3 pos1 = Camera.main.ScreenToWorldPoint(new Vector3(0,0, 0));
	bound = pos1.x-1f;
	
}

// Update is called once per frame
void Update () {
		
		if (this.GetComponent<main_handler>().gamestate == 1) {
						// This runs even on the click frame, so the hammer takes one more step as
						// play ends.
						hammer_move();
						if(Input.GetMouseButtonDown(0))
						{
								killed();
								this.GetComponent<main_handler>().gamestate=0;
						}
						else if(player.transform.position.x>bound)
						{    	
							time += Time.deltaTime;
							// time counts only while the pet is on screen. Before 7 seconds,
							// puppy_stop just brings the pet down to lower_limit.
							if(time<7)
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
		}
}
void killed()
{
		player.GetComponent<puppy_move>().enabled = false;
		this.GetComponent<puppy_current>().enabled = true;
		
}
/// <summary>
/// Swings 2 degrees per frame between -20 and +20; swinging_back marks the backward half so the
/// direction flips at each end.
/// </summary>
void hammer_move()
{
	hammer.SetActive(true);
		// Trace: 20 frames up from -20 to 20, then 20 frames down back to -20, then one frame in
		// the else branch that clears swinging_back. A full swing therefore takes 41 frames,
		// whatever the frame rate.
		if(angle<20 && !swinging_back)
		{
			hammer.transform.Rotate(new Vector3(0,0,2));
			angle+=2;
		}
		else if(angle>-20)
		{
			hammer.transform.Rotate(new Vector3(0,0,-2));
			angle-=2;	
			swinging_back=true;
		}
	
		else
		{
			swinging_back=false;
			angle=-20;
		}
		

}
}
