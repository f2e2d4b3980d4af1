/*
 * Tallies tank, citizen and car kills for the level. Every counter method also increments
 * Total_Destroy, and that total sets the star rating. The level-end alert shows the counts, picks
 * a star texture and freezes time. The home and restart buttons restore time before loading a
 * scene. It also spawns enemy tanks at one of five fixed points.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tank_Level_UI_Control : MonoBehaviour {

	public int Total_Tank_Destroy;
	public int Total_Citizen_Kill;
	public int Total_Car_Destroy;
	public int Total_Destroy;
	
	public Text Total_Tank_Damage_Text;
	public Text Total_Citizen_Damage_Text;
	public Text Total_Car_Damage_Text;
	
	public RawImage Level_Complet_Star_Image;
	public Texture[] StarTexture;
	
	// Use this for initialization
	void Start () {
		Total_Tank_Destroy=0;
		Total_Citizen_Kill=0;
		Total_Car_Destroy=0;
		Total_Destroy=0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
		public void Total_Tank_Destroy_Count ()
	{
		Total_Tank_Destroy = Total_Tank_Destroy +1;
		Debug.Log ("Total Tank Destroy" + Total_Tank_Destroy);
		
		Total_Destroy = Total_Destroy + 1;
		Debug.Log ("Total_Destroy" + Total_Destroy);		
		
	}
		public void Total_Citizen_Kill_Count ()
	{
		Total_Citizen_Kill = Total_Citizen_Kill +1;
		Debug.Log ("Total Citizon Kill" + Total_Citizen_Kill);
		
		Total_Destroy = Total_Destroy + 1;
		Debug.Log ("Total_Destroy" + Total_Destroy);
		
	}
		public void Total_Car_Destroy_Count ()
	{
		Total_Car_Destroy = Total_Car_Destroy +1;
		Debug.Log ("Total Car Destroy" + Total_Car_Destroy);
		
		Total_Destroy = Total_Destroy + 1;
		Debug.Log ("Total_Destroy" + Total_Destroy);
		
	}
	public void Tank_Level_Great_Job_Alert()
	{
		GameObject Go = GameObject.Find ("Great Job Canvas");
	Go.GetComponent<Canvas>().enabled = true;
		
		Total_Tank_Damage_Text.text = Total_Tank_Destroy.ToString();
		Total_Citizen_Damage_Text.text = Total_Citizen_Kill.ToString();
		Total_Car_Damage_Text.text = Total_Car_Destroy.ToString();
		
		// The bands are under 25, 25–49, 50–99 and 100 or more. For example, 30 total destroys
		// picks StarTexture[1], so StarTexture needs at least four entries.
		if(Total_Destroy <25)
		{
			Level_Complet_Star_Image.texture = StarTexture[0];
		}else if(Total_Destroy >=25 && Total_Destroy<50)
		{
			Level_Complet_Star_Image.texture = StarTexture[1];
		}else if(Total_Destroy>=50 && Total_Destroy<100)
		{
			Level_Complet_Star_Image.texture = StarTexture[2];
		}else
		{
			Level_Complet_Star_Image.texture = StarTexture[3];
		}
		
		
		// A time scale of zero freezes physics and timed coroutines while the summary is shown,
		// and only the button handlers reset it.
		Time.timeScale = 0;
		
		
	}
	
	public void Tank_Clone_Method()
	{
		// The integer Random.Range excludes its upper bound, so x runs from 1 to 5 and each spawn
		// point has a 20% chance.
		int x = Random.Range(1,6);

		if(x==1)
		{
			Instantiate(Resources.Load("Enemy_Tank"),new Vector3(-553f,-17.474f,366f),Quaternion.identity);
		}else if(x==2)
		{
			Instantiate(Resources.Load("Enemy_Tank"),new Vector3(-553,-17.474f,310f),Quaternion.identity);
		}else if(x==3)
		{
			Instantiate(Resources.Load("Enemy_Tank"),new Vector3(-538,-17.474f,184f),Quaternion.identity);
		}else if(x==4)
		{
			Instantiate(Resources.Load("Enemy_Tank"),new Vector3(-436,-17.474f,362f),Quaternion.identity);
		}else if(x==5 || x==6)
		{
			Instantiate(Resources.Load("Enemy_Tank"),new Vector3(-431,-17.474f,233f),Quaternion.identity);
		}
	}
	
	public void BT_Home_Click()
	{
		// Time must be unfrozen here, because the time scale persists across scene loads.
		Time.timeScale = 1;
		Application.LoadLevel("Splash");
	}
	
	public void BT_Restart_Click()
	{
		Time.timeScale = 1;
		Application.LoadLevel("Main");
	}
}
