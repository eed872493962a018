/*
 * Runs a level in which the pet hops, throws a ball, settles, hops again and finally leaves with a
 * replacement ball shown. While main_handler.gamestate is 1, a click hides ball_replace, starts
 * the death sequence and ends play. Otherwise time picks the phase each frame, and the ball's
 * Rigidbody2D is removed once the ball nears the pet. Passing bound shows the success screen and
 * stores the level score plus one.
 */
using UnityEngine;

public class level06 : MonoBehaviour {
	
	
	public GameObject player;
	public GameObject start, ball;
	public Sprite head_down;
	float bound;
	int level_score;
	bool falling, check_rotate, is_ball_throw;
	public int gamestate;
	public float speedx, speedy, time, upper_limit, lower_limit;
	public GameObject sound_play;
	public GameObject screen;
	public GameObject ball_replace;
	// Use this for initialization
	void Start () {
		level_score = PlayerPrefs.GetInt("level score", level_score);
		time = 0;
		falling = false;
		check_rotate = true;
		Vector3 pos1 = Camera.main.ScreenToWorldPoint(new Vector3(0,0, 0));
		bound = pos1.x-1f;
		// sharedMaterial is the physics material asset itself, so every collider using it gets
		// bounciness 0.5.
		ball.collider2D.sharedMaterial.bounciness = 0.5f;
		is_ball_throw = false;
	
		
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
							 	puppy_move();
						 	}
						 else if(time<2.1 && !is_ball_throw)		
						 	{				
								// The throw needs a frame with time in [2, 2.1), and is_ball_throw
								// limits it to one throw. If no frame falls in that window, the
								// ball is not thrown.
								ball_move();						
						 	}
							else if(time<7)
							{
								puppy_stop();
							}
							else if(time<9)
							{
								puppy_move();
							}
							else if(time<10)
							{
								puppy_stop();
								// Once the settling pet is below lower_limit, its sprite becomes
								// head_down.
								if(player.transform.position.y<lower_limit)
								{
									player.GetComponent<SpriteRenderer>().sprite= head_down;
								}
							}
							else if(time<11)
							{
								puppy_stop();
							}
							
							else
							{
								puppy_move();
								ball.SetActive(false);
								ball_replace.SetActive(true);
							}

							
							
							// Checked every frame in this branch: when the ball's x exceeds the
							// pet's x minus 1.8, its Rigidbody2D is destroyed so physics stops
							// moving it.
							if(ball.transform.position.x>player.transform.position.x-1.8f)
							{

								Destroy(ball.transform.rigidbody2D);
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
		} }
	void killed()
	{
	

		ball_replace.SetActive(false);
		player.GetComponent<puppy_move>().enabled = false;
		this.GetComponent<puppy_current>().enabled = true;
		
	}
	void ball_move()
	{
					puppy_stop();
					// AddForce in its default Force mode pushes by (59, 40) for this one frame.
					// gravityScale 1 then lets the ball arc down.
					ball.rigidbody2D.AddForce(new Vector2(59,40));
					ball.rigidbody2D.gravityScale = 1;
					is_ball_throw=true;
		

		}
	}
