/*
 * Plays the die sprites on current, one every time_to_change seconds, then hides current and
 * enables puppy_die. The first sprite appears only once time exceeds time_to_change.
 */
using UnityEngine;

public class puppy_current : MonoBehaviour {

	
	public Sprite[] die;
	public float time_to_change;
	float time;
	int i;
	public GameObject current;
	// Use this for initialization
	void Start () {
		
		i = 0;
	}
	
	// Update is called once per frame
	void Update () {
		current.renderer.enabled = true;
		if(i < die.Length)
		{
			if(time > time_to_change)
			{
				current.GetComponent<SpriteRenderer>().sprite = die[i];
				time = 0;
				i++;
			}
			else
			{
				time  += Time.deltaTime;
			} 
		}
		else
		{
			current.renderer.enabled = false;
			this.GetComponent<puppy_die>().enabled = true;
		}
	}
}
