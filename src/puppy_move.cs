/*
 * Picks the pet's walk sprite from its height, with check1 choosing the sprite pair: 1 and 0, or 3
 * and 2.
 */
using UnityEngine;

public class puppy_move : MonoBehaviour {

	public Sprite[] walk;

	public bool check;
	public bool check1, check2;
	public float upper_limit,lower_limit;
	
	
	
	// Use this for initialization
	void Start () {
		
		
		
		check = true;
		check2 = false;
		
	}
	
	
	// Update is called once per frame
	void Update () {
		if(check1)
		{
			puppy_walk(false,1,0);
			
		}
		else
		{
			puppy_walk(true,3,2);
		}
	}
	void puppy_walk(bool next_check1, int air_sprite,int landing_sprite)
	{
		if(transform.position.y < upper_limit && transform.position.y > lower_limit)
		{
			GetComponent<SpriteRenderer>().sprite = walk[air_sprite];
			check = true;
		}
		else if(transform.position.y < lower_limit && check )
		{
			GetComponent<SpriteRenderer>().sprite = walk[landing_sprite];
			
			check = false;
			check1 = next_check1;
			
		}
		
	}
}
