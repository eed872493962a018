/*
 * Runs a level in which the pet hops left, a ball slides right, and the pet turns and hops right.
 * It then turns back and hops left with the ball kept beside it. While main_handler.gamestate is
 * 1, a click hides ball_replace, starts the death sequence and ends play; otherwise time chooses
 * the phase. Passing bound shows the success screen and stores the level score plus one.
 */
using UnityEngine;

public class level07 : MonoBehaviour {
	
	
	public GameObject player;
	public GameObject start, ball;
	
	
	public GameObject ball_replace;
	float bound;
	int level_score;
	bool falling, turn_to_ball, turn_back;
	public int gamestate;
	public float speedx, speedy, time, upper_limit, lower_limit;
	public GameObject sound_play;
	public GameObject screen;
	// Use this for initialization
	void Start () {
		level_score = PlayerPrefs.GetInt("level score", level_score);
		time = 0;
		falling = false;
		
		turn_to_ball = true;
		turn_back = true;
		Vector3 pos1 = Camera.main.ScreenToWorldPoint(new Vector3(0,0, 0));
		bound = pos1.x-1f;
		// sharedMaterial is the physics material asset itself, so every collider using it gets
		// bounciness 0.5.
		ball.collider2D.sharedMaterial.bounciness = 0.5f;
		
		
	
		
	}
	
	// Update is called once per frame
	void Update () {
		if (this.GetComponent<main_handler>().gamestate == 1) {
						if(Input.GetMouseButtonDown(0))
						{	
						killed();
						this.GetComponent<main_handler>().gamestate=0;
						}
						else if(player.transform.position.x>bound)
						{				
							time += Time.deltaTime;
							if(time<2)
						 	{
							 	puppy_move(-1);
						 	}
						else if(time<4)
								{
									// From 2 to 4 seconds the pet settles while the ball slides
									// right.
									puppy_stop();
									ball_move();
								}
							else if(time<22)
							{
									// turn_to_ball and turn_back make each 180 degree turn happen once
									// instead of every frame.
									if(turn_to_ball)
									{
										
										player.transform.Rotate(new Vector3(0,180,0));
										turn_to_ball=false;
									}
									// direction 1 makes the hop move right, the way the turned pet
									// now faces.
									puppy_move(1);
								
							}
							
							else
							{
								if(turn_back)
									{
										
										player.transform.Rotate(new Vector3(0,180,0));
										turn_back=false;
									}
								ball.SetActive(false);
								ball_replace.SetActive(true);
								puppy_move(-1);
								// Each frame the ball is placed 0.5 units left of the pet, so it
								// travels with it.
								ball.transform.position = new Vector3(player.transform.position.x-0.5f, player.transform.position.y, player.transform.position.z);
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
	  /// Same hop as the other levels with horizontal sign taken from direction.
	  /// </summary>
	  void puppy_move(int direction)
	{
						if(player.transform.position.y<upper_limit && !falling)
						{
							player.transform.position += new Vector3(Time.deltaTime*speedx*direction,Time.deltaTime*speedy,0);
							falling=false;
						}
						else if (player.transform.position.y > lower_limit)
						{
							player.transform.position += new Vector3(Time.deltaTime*speedx*direction,-(Time.deltaTime*speedy),0);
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
			// puppy_stop always drifts left, whatever direction the last hop used.
			player.transform.position += new Vector3(-Time.deltaTime*speedx,-(Time.deltaTime*speedy),0);
		} }
	void killed()
	{
	

		ball_replace.SetActive(false);
		player.GetComponent<puppy_move>().enabled = false;
		this.GetComponent<puppy_current>().enabled = true;
		
	}
	void ball_move()
	{
		// The ball moves right at 20 units per second, rising while x is below 0 and sinking while
		// x is above 0. At exactly x 0 neither branch runs, and the ball stays put.
		if(ball.transform.position.x<0)
		{
			ball.transform.position += new Vector3(Time.deltaTime*20,Time.deltaTime,0);
		}
		else if(ball.transform.position.x>0)
		{
			ball.transform.position += new Vector3(Time.deltaTime*20,-Time.deltaTime,0);
		}
		
		
		
	}
}
