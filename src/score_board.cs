/*
 * Loads the saved scores and times and shows the win text when the level score reaches 15. It then
 * updates the stored high score and fills the text meshes.
 */
using UnityEngine;

public class score_board : MonoBehaviour {

	public TextMesh level_score_txt;
	public TextMesh time_txt,high_level_score_txt, win,total_time_txt;
	public int high_level_score_int ,level_score_int;
	public string time_string;
	public string total_time_string;
	// Use this for initialization
	void Start () {
		level_score_int = PlayerPrefs.GetInt("level score",level_score_int);
		high_level_score_int = PlayerPrefs.GetInt("high level score",high_level_score_int);
		time_string = PlayerPrefs.GetString("time",time_string);
		total_time_string = PlayerPrefs.GetString("total time",total_time_string);
		Game_Complete();
		if(level_score_int > high_level_score_int)
		{
			high_level_score_int= level_score_int;
			// The high score is saved before the cap below, so a level score of 17 is stored as 17
			// but shown as 15.
			PlayerPrefs.SetInt("high level score",high_level_score_int);
		}
		if(high_level_score_int >15)
		{
			high_level_score_int= 15;
		}
		
		high_level_score_txt.text = high_level_score_int.ToString();
		level_score_txt.text = level_score_int.ToString();

		time_txt.text=time_string;
		
		total_time_txt.text=total_time_string;
		// Destroys any object named time_mange after the times are read.
		Destroy(GameObject.Find("time_mange"));
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Game_Complete()
	{
		if(level_score_int >= 15)
		{	
		win.renderer.enabled=true; 
		}	

	}
}
