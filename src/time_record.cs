/*
 * Tracks elapsed play time as two clocks: a session clock that starts from zero and a total
 * restored from PlayerPrefs. Each carries seconds into minutes and hours, and both are saved every
 * frame as h:m:s strings, with the total also saved as ints. DontDestroyOnLoad keeps it counting
 * across scene loads.
 */
using UnityEngine;

public class time_record : MonoBehaviour {
	//For timer
	float sec_time;
	int int_time_mint;
	int int_time_hour;
	int int_time_sec;
	int int_total_time_mint;
	int int_total_time_hour;
	int int_total_time_sec;

	// Use this for initialization
	void Start () {
		int_time_mint = 0;
		int_time_hour = 0;
		int_time_sec = 0;
		sec_time = 0;
		// A missing key falls back to the field's current value, which is 0 here.
		int_total_time_mint = PlayerPrefs.GetInt ("total time mint", int_total_time_mint);
		int_total_time_hour = PlayerPrefs.GetInt ("total time hour", int_total_time_hour);
		int_total_time_sec = PlayerPrefs.GetInt ("total time sec", int_total_time_sec);

		DontDestroyOnLoad (this);
	}
	
	// Update is called once per frame
	void Update () {
		time_calculation ();
	}

	//For timer
	void time_calculation()
	{
		sec_time += Time.deltaTime; 
		// Only more than one full second counts, and any excess is discarded: 1.03 s adds one
		// second and drops 0.03 s.
		if (sec_time > 1.0f) {
			int_time_sec += 1;
			sec_time = 0.0f;

			int_total_time_sec += 1;
			sec_time = 0.0f;
		}
		
		if(int_time_sec >= 60)
		{
			int_time_mint += 1;
			int_time_sec = 0;
		}
		if(int_time_mint >= 60)
		{
			int_time_hour += 1;
			int_time_mint = 0;
		}
		
		if(int_total_time_sec >= 60)
		{
			int_total_time_mint += 1;
			int_total_time_sec = 0;
		}
		if(int_total_time_mint >= 60)
		{
			int_total_time_hour += 1;
			int_total_time_mint = 0;
		}

		PlayerPrefs.SetString ("time", int_time_hour + ":" + int_time_mint + ":" + int_time_sec);

		PlayerPrefs.SetInt ("total time mint", int_total_time_mint);
		PlayerPrefs.SetInt ("total time hour", int_total_time_hour);
		PlayerPrefs.SetInt ("total time sec", int_total_time_sec);


		PlayerPrefs.SetString ("total time", int_total_time_hour + ":" + int_total_time_mint + ":" + int_total_time_sec);
	}
}
