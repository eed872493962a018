/*
 * Shows the child named Aash and steps puppy through the die sprites, one every time_to_change
 * seconds. After the last sprite, it keeps showing screen and setting that object's
 * screen_disappear level to 1 every frame.
 */
using UnityEngine;

public class puppy_die : MonoBehaviour {
	
	
	public Sprite[] die;
	public float time_to_change;
	float time;
	int i;

	public GameObject puppy;
	public GameObject sound_play;
	public GameObject screen;
	// Use this for initialization
	void Start () {
		
		
		i = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
		puppy.transform.FindChild("Aash").renderer.enabled = true;
		if(i < die.Length)
		{
			if(time > time_to_change)
			{
				puppy.GetComponent<SpriteRenderer>().sprite = die[i];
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
			screen.SetActive(true);
			screen.GetComponent<screen_disappear>().level = 1;
		}
	}
}
