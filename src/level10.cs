/*
 * Runs a level in which the pet hops left as soon as play begins, with every renderer in objects
 * hidden. While main_handler.gamestate is 1, a click starts the death sequence and ends play.
 * Passing bound shows the success screen and stores the level score plus one.
 */
using UnityEngine;

public class level10 : MonoBehaviour {

public GameObject player;
public GameObject start;
float bound;
int level_score;
bool falling;
public float speedx, speedy, upper_limit, lower_limit;
public GameObject sound_play;
public GameObject screen;
public Renderer[] objects;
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
						// This repeats every frame of play, so the listed renderers stay hidden
						// even if something re-enables them. An empty array does nothing.
						for(int i=0; i<objects.Length; i++)
						{
							objects[i].enabled = false;
						}
						if(Input.GetMouseButtonDown(0))
						{
									killed();
									this.GetComponent<main_handler>().gamestate=0;
						}
						else if(player.transform.position.x>bound)
						{    	
								// No timer here: the hop starts on the first frame of play.
								puppy_move();				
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
