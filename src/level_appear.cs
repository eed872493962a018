/*
 * Places this object at (0, 1.2, -2) and grows its scale each frame until x reaches 1.
 */
using UnityEngine;

public class level_appear : MonoBehaviour {



	Vector3 from;
	Vector3 to;
	Vector3 position;
	float bound;
	float boundy;
	// Use this for initialization
	void Start () {
		Vector3 pos = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width,0, 0));
		bound = pos.x + 1;
		boundy = pos.y + 1;
		
		
		
		
		
		
		
		from = new Vector3(0.02f, 0.02f, 0);
		to = new Vector3(1f, 1f, 0);
		position = new Vector3(0, 1.2f, -2);
		transform.position = position;
	}
	
	// Update is called once per frame
	void Update () {

		
		if(transform.localScale.x<1)
		{
		// At 0.02 s per frame each step adds about 0.059 to x and y, so the last step can pass 1.
		transform.localScale += Vector3.Lerp(from, to, Time.deltaTime*2);
		}
	}
}
