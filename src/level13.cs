/*
 * Runs a level in which a countdown in the timer text ticks down once per second, and the pet hops
 * left only after the timer shows 0. While main_handler.gamestate is 1, a click starts the death
 * sequence and ends play. Passing bound shows the success screen and stores the level score plus
 * one.
 */
using UnityEngine;

public class level13 : MonoBehaviour {
	
	
	public GameObject player;
	public GameObject start;
	float bound;
	int level_score;
	bool falling;
	public TextMesh timer;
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
		bound = pos1.x-1f;
		
	}
	
	// Update is called once per frame
	void Update () {
		if (this.GetComponent<main_handler>().gamestate == 1) {
					timer.gameObject.SetActive(true);
					if(Input.GetMouseButtonDown(0))
					{ 
						killed();
						this.GetComponent<main_handler>().gamestate=0;
					}
					else if(player.transform.position.x>bound)
					{	
						time -= Time.deltaTime;
						// timer.text must hold an integer, or int.Parse throws. At 0 the countdown
						// stops and the timer is hidden while the pet hops.
						if(int.Parse(timer.text)==0)
						{
							puppy_move();
							timer.renderer.enabled= false;
						}
						else if(time<0)
						{
							// Trace from Start with text 3: the first frame drives time below 0
							// and shows 2, and time resets to about 1. Then 1 and 0 follow a
							// second apart, so the hop begins about 2 seconds into play.
							int seconds = int.Parse(timer.text);
							seconds--;
							timer.text = seconds.ToString();
							time = 1;
							time += Time.deltaTime;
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
	void killed()
	{



			player.GetComponent<puppy_move>().enabled = false;
			this.GetComponent<puppy_current>().enabled = true;

	}
}
