/*
 * Slides the object in from x = -14 toward x = 0 at z = -5 while fading the screen overlay toward
 * translucent black.
 */
using UnityEngine;

public class add_appeare : MonoBehaviour {
    Vector3 from, to, position;
    float boundx, boundy;
    bool sliding;
    float alpha;
	public GameObject screen;
	// Use this for initialization
	void Start () {
        sliding = true;
        Vector3 pos = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height/2, 0));
        boundx = pos.x +6;
        boundy = pos.y;
        position = new Vector3(-14f, 0.0f, -5.0f);
        Debug.Log(position);
        from = position;
        to = new Vector3(0.0f, 0.0f, -5.0f);
        transform.position = position;
		screen.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
        if (sliding == true)
        {
            if (transform.position.x < 0)
            {
                // Each frame Lerp covers a fraction deltaTime*2 of the remaining gap, about 3
                // percent at 60 fps, so the slide slows as it nears x = 0.
                transform.position = Vector3.Lerp(transform.position, to, Time.deltaTime * 2);
            }
            else {
                sliding = false;
            }
        }
        // Alpha rises by 3 per second and stops once it reaches 0.4, so the last step can
        // overshoot slightly.
        if (alpha < 0.4)
        {
            alpha = alpha + Time.deltaTime*3;
            screen.renderer.material.color = new Vector4(0, 0 ,0 ,alpha);
        }
	}
}
