/*
 * After floor's main_handler has reported gamestate 1 for 7 seconds, darkens this object's
 * material to black at 2 alpha per second, stopping at about 0.4.
 */
using UnityEngine;

public class fake_screen_disappear : MonoBehaviour {
    public GameObject floor;
    float alpha; float time;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (floor.GetComponent<main_handler>().gamestate == 1)
        {
            time += Time.deltaTime;
            if (time > 7 && alpha < 0.4)
            {
                alpha = alpha + Time.deltaTime * 2;
                renderer.material.color = new Vector4(0, 0, 0, alpha);
            }
        }
    }
}
