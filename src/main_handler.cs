using UnityEngine;

/// <summary>
/// Holds the shared gamestate flag that the level scripts read; 1 means playing.
/// </summary>
public class main_handler : MonoBehaviour {
	
	public int gamestate;
	int a;
	public float upper_limit;
	public float lower_limit;
	// Use this for initialization
	void Start () {
		
		gamestate = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}



}
