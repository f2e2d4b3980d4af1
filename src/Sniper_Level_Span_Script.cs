/*
 * Sets up a sniper mission from the Sniper_Level preference. It places Main_Player, spawns that
 * level's prefabs from Resources at fixed positions and writes the level's time limit to the Time
 * preference. Start then reads that limit, a coroutine counts it down once per second, and Update
 * displays it as minutes and seconds. Reaching zero enables the MissionFailed canvas. Level 2 also
 * spawns three police cars after a delay. The button handlers reset the time scale and load
 * scenes, and Continue moves to the next level.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Sniper_Level_Span_Script : MonoBehaviour {

	public Text timer;
	public bool timeron;
	public int seconds,minutes;

	/// <summary>
	/// Remaining seconds on the mission timer, read from the Time preference.
	/// </summary>
	private int i;
	
	// Use this for initialization
	void Start () {
		// Must run before the read below, because it stores this level's limit under Time.
		Sniper_Level();
		i = PlayerPrefs.GetInt("Time");
		StartCoroutine("GoTimer");
	}
	
	// Update is called once per frame
	void Update () {
		
		// For example, 125 seconds gives 2 and 5, which is shown as 02:05.
		minutes = i/60 ;
		seconds = i%60;
		timer.text=(minutes.ToString("00") +":"+ seconds.ToString("00"));
		
	}

	IEnumerator GoTimer()
	{
		while(true)
		{
			// WaitForSeconds uses scaled time, so the countdown halts while Time.timeScale is 0.
			yield return new WaitForSeconds (1);
			i--;
			if(i==0)
			{
				StopCoroutine("GoTimer");
				GameObject Go = GameObject.Find("MissionFailed");
				Go.GetComponent<Canvas>().enabled = true;
			}
		}
			
	}
	public void Sniper_Level()
	{
		// A value other than 1 to 7 spawns nothing and leaves the stored Time unchanged.
		if(PlayerPrefs.GetInt("Sniper_Level")==1)
		{
			// Level 1 gets 55 seconds.
			PlayerPrefs.SetInt("Time",55);
			GameObject Main_Player = GameObject.Find("Main_Player");
			Main_Player.transform.position = new Vector3(-442,-3.1f,184.3f);

			GameObject Car = (GameObject)Instantiate(Resources.Load("Sniper Level 1/Sniper Level 1 Car"),new Vector3(-452.2419f,-17.659f,195.372f),Quaternion.identity);
			// The car spawns with no rotation and is then turned 270 degrees about Y.
			Car.transform.Rotate(0,270,0);
			
			GameObject Terrorist = (GameObject)Instantiate(Resources.Load("Sniper Level 1/Sniper Level 1 Terrorist"),new Vector3(-420.38f,-18.1971f,218.47f),Quaternion.identity);
			
		}
		else if(PlayerPrefs.GetInt("Sniper_Level")==2)
		{
			GameObject Main_Player = GameObject.Find("Main_Player");
			Main_Player.transform.position = new Vector3(-491.965f,-6.8f,264.783f);
			PlayerPrefs.SetInt("Time",120);
			// Harry and three police spawn close together; the police cars arrive later through
			// Car_Span.
			GameObject Harry = (GameObject) Instantiate(Resources.Load("Sniper Level 2/Sniper Level 2 Harry"),new Vector3(-464.8284f,-18.1471f,345.377f),Quaternion.identity);

			GameObject Police_1 = (GameObject)Instantiate(Resources.Load("Sniper Level 2/Sniper Level 2 Police 1"),new Vector3(-461.2765f,-18.1971f,346.1535f),Quaternion.identity);

			GameObject Police_2 = (GameObject)Instantiate(Resources.Load("Sniper Level 2/Sniper Level 2 Police 1"),new Vector3(-461.4236f,-18.1971f,352.1943f),Quaternion.identity);

			GameObject Police_3 = (GameObject)Instantiate(Resources.Load("Sniper Level 2/Sniper Level 2 Police 1"),new Vector3(-468.4402f,-18.1971f,353.7443f),Quaternion.identity);

			StartCoroutine("Car_Span");
		}
		else if(PlayerPrefs.GetInt("Sniper_Level")==3)
		{
			// Level 3 gets 60 seconds, and the player is also turned to face 280 degrees about Y.
			PlayerPrefs.SetInt("Time",60);
			GameObject Main_Player = GameObject.Find("Main_Player");
			Main_Player.transform.position = new Vector3(-379.577f,-3.1f,253.541f);
			Main_Player.transform.rotation = Quaternion.Euler(0,280,0);

			GameObject Girl = (GameObject)Instantiate(Resources.Load("Sniper Level 3/Sniper Level 3 Girl"),new Vector3(-413.0f,-18.19071f,257.0f),Quaternion.identity);

			GameObject Car = (GameObject)Instantiate(Resources.Load("Sniper Level 3/Sniper Level 3 Car"),new Vector3(-565.0f,-17.665f,268.5f),Quaternion.identity);
			Car.transform.Rotate(0,90,0);


		}
		else if(PlayerPrefs.GetInt("Sniper_Level")==4)
		{
			PlayerPrefs.SetInt("Time",120);
			GameObject Main_Player = GameObject.Find("Main_Player");
			Main_Player.transform.position = new Vector3(-511.0f,-3.1f,335.6f);
			Main_Player.transform.rotation = Quaternion.Euler(0,180,0);

			// The boss and three characters spawn within about a metre of each other, each turned
			// to its own heading.
			GameObject Boss = (GameObject)Instantiate(Resources.Load("Sniper Level 4/Sniper Level 4 Boss"),new Vector3(-481.5f,-18.19168f,301.0f),Quaternion.identity);
			Boss.transform.rotation = Quaternion.Euler(0,-10,0);

			GameObject Character_1 = (GameObject)Instantiate(Resources.Load("Sniper Level 4/Sniper Level 4 Character 1"),new Vector3(-481.0f,-18.1971f,301.5f),Quaternion.identity);
			Character_1.transform.rotation = Quaternion.Euler(0,290,0);

			GameObject Character_2 = (GameObject)Instantiate(Resources.Load("Sniper Level 4/Sniper Level 4 Character"),new Vector3(-481.5f,-18.1917f,302.3f),Quaternion.identity);
			Character_2.transform.rotation = Quaternion.Euler(0,200,0);


			GameObject Character_4 = (GameObject)Instantiate(Resources.Load("Sniper Level 4/Sniper Level 4 Character 2"),new Vector3(-481.92f,-18.17671f,301.742f),Quaternion.identity);
			Character_4.transform.rotation = Quaternion.Euler(0,120,0);

			GameObject Car = (GameObject)Instantiate(Resources.Load("Sniper Level 4/Sniper Level 4 Car"),new Vector3(-480.03f,-17.79f,302.01f),Quaternion.identity);

		}
		else if(PlayerPrefs.GetInt("Sniper_Level")==5)
		{
			PlayerPrefs.SetInt("Time",120);

			GameObject Main_Player = GameObject.Find("Main_Player");
			Main_Player.transform.position = new Vector3(-558.65f,12.55f,78.0f);
			//Instantiate Police Car and Police men
			GameObject Boss = (GameObject)Instantiate(Resources.Load("Sniper Level 5/Sniper Level 5 Boss"),new Vector3(-548.0f,-18.1971f,184.0f),Quaternion.identity);

			GameObject Police_1 = (GameObject)Instantiate(Resources.Load("Sniper Level 5/Sniper Level 5 Police"),new Vector3(-548.6f,-18.1971f,184.0f),Quaternion.identity);
			GameObject Police_2 = (GameObject)Instantiate(Resources.Load("Sniper Level 5/Sniper Level 5 Police"),new Vector3(-547.425f,-18.1971f,184.242f),Quaternion.identity);
			GameObject Police_3 = (GameObject)Instantiate(Resources.Load("Sniper Level 5/Sniper Level 5 Police"),new Vector3(-547.836f,-18.1971f,183.5f),Quaternion.identity);

			// Three police cars are placed around the boss, with yaws of -50, 50 and -20 degrees.
			GameObject Police_Car_1 = (GameObject)Instantiate(Resources.Load("Sniper Level 5/Sniper Level 5 police car"),new Vector3(-545.13f,-17.707f,185.09f),Quaternion.identity);
			Police_Car_1.transform.rotation = Quaternion.Euler(0,-50,0);

			GameObject Police_Car_2 = (GameObject)Instantiate(Resources.Load("Sniper Level 5/Sniper Level 5 police car"),new Vector3(-550.22f,-17.707f,186.44f),Quaternion.identity);
			Police_Car_2.transform.rotation = Quaternion.Euler(0,50,0);

			GameObject Police_Car_3 = (GameObject)Instantiate(Resources.Load("Sniper Level 5/Sniper Level 5 police car"),new Vector3(-551.52f,-17.707f,182.63f),Quaternion.identity);
			Police_Car_3.transform.rotation = Quaternion.Euler(0,-20,0);

		}
		else if(PlayerPrefs.GetInt("Sniper_Level")==6)
		{
			PlayerPrefs.SetInt("Time",120);
			GameObject Main_Player = GameObject.Find("Main_Player");
			Main_Player.transform.position = new Vector3(-551.5f,-6.65f,264.599f);
			// The boss gets a random X and Z position each time the level loads.
			GameObject Boss = (GameObject)Instantiate(Resources.Load("Sniper Level 6/Sniper Level 6 Boss"),new Vector3(Random.Range(-531, -539),-18.1971f,Random.Range(261.5f, 266f)),Quaternion.identity);
		}
		else if(PlayerPrefs.GetInt("Sniper_Level")==7)
		{
			PlayerPrefs.SetInt("Time",120);
			GameObject Main_Player = GameObject.Find("Main_Player");
			Main_Player.transform.position = new Vector3(-47.34f,7.11f,127.23f);


			GameObject Boss = (GameObject)Instantiate(Resources.Load("Sniper Level 7/Sniper Level 7 Boss"),new Vector3(-67.993f,-18.17553f,196.03f),Quaternion.identity);
			Boss.transform.rotation = Quaternion.Euler(0,90,0);

			GameObject Girl = (GameObject)Instantiate(Resources.Load("Sniper Level 7/Sniper Level 7 Girl"),new Vector3(-66.86763f,-18.16809f,196.1019f),Quaternion.identity);
			Girl.transform.rotation = Quaternion.Euler(0,-90,0);


			GameObject Car = (GameObject)Instantiate(Resources.Load("Sniper Level 7/Sniper Level 7 Car"),new Vector3(-67.5f,-17.77442f,195.0327f),Quaternion.identity);
			Car.transform.rotation = Quaternion.Euler(0,-90,0);
		
		}
	}
		
	IEnumerator Car_Span(){

		// Waits 25 seconds of scaled time after level 2 starts.
		yield return new WaitForSeconds(25.0f);
		GameObject Police_Car_1 = (GameObject)Instantiate(Resources.Load("Sniper Level 2/Police Car 1"),new Vector3(-566.64f,-17.483f,322.5543f),Quaternion.identity);
		GameObject Police_Car_2 = (GameObject)Instantiate(Resources.Load("Sniper Level 2/Police Car 2"),new Vector3(-398.6902f,-17.483f,303.7743f),Quaternion.identity);
		GameObject Police_Car_3 = (GameObject)Instantiate(Resources.Load("Sniper Level 2/Police Car 3"),new Vector3(-480.3402f,-17.71006f,173.4083f),Quaternion.identity);
	}
	/// <summary>
	/// Each button first restores Time.timeScale to 1, because the mission end screens set it to 0.
	/// </summary>
	public void BT_Home()
	{
		Time.timeScale =1;
		Application.LoadLevel("Splash");
	}
	
	public void BT_Restart()
	{
		Time.timeScale =1;
		Application.LoadLevel("Main");
	}
	public void BT_Continue()
	{
		Time.timeScale =1;
		// Raises the stored level before reloading Main, so this script's next Start sets up the
		// following level.
		PlayerPrefs.SetInt("Sniper_Level",PlayerPrefs.GetInt("Sniper_Level")+1);
		Application.LoadLevel("Main");
	}
}
