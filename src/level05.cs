/*
 * Runs a level in which the pet waits time_limit seconds and then hops left off the screen, unless
 * the player clicks first. While main_handler.gamestate is 1, a click starts the death sequence
 * and sets gamestate to 0. Once the pet passes bound, the success screen shows and the stored
 * level score becomes the value read in Start plus one.
 */
using UnityEngine;

public class level05 : MonoBehaviour {


	public GameObject player;
	public GameObject start;
	float bound;
	public int level;
	int level_score;
	bool falling;
	public float time, time_limit;
	public float speedx, speedy, upper_limit, lower_limit;
	public GameObject sound_play;
	public GameObject screen;
	// Use this for initialization
	void Start () {
		level_score = PlayerPrefs.GetInt("level score", level_score);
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
						else if(player.transform.position.x>bound)
					{    	
						time += Time.deltaTime;
						// time grows only while the pet is on screen. For example, with time_limit
						// 3 the pet stays put for the first 3 seconds of play.
						if(time>time_limit)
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
							// On a landing frame the pet does not move and clip 2 plays; the next
							// frame starts a new rise.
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
