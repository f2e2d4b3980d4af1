using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {

	public static float timer=300;//5 min, 300 sec
	private string minsDisplay;
	private string secsDisplay;
	public Text temp;
	
	//for You lost
	public Canvas youlosscanvas;
	
	// Button Disable
	public Button PauseBT;
	public Button TimeYesBT;
	public Button TimeNoBT;

	// Use this for initialization
	void Start () 
	{
		//for You lost
		youlosscanvas.enabled = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		timer -= Time.deltaTime;
		
		if(timer>0)
		{
			minsDisplay = ((int)(timer/60)).ToString();
			secsDisplay = ((int)timer).ToString();
			
			if(((timer - (int.Parse(minsDisplay)*60)) > 10))
			{
				secsDisplay = ((int)timer - (int.Parse(minsDisplay)*60)).ToString();
			}
			else
			{
				secsDisplay = "0"+((int)timer - (int.Parse(minsDisplay)*60)).ToString();
			}
			
		}//if
		
		temp.text = minsDisplay+"  : "+secsDisplay;
		
		if(timer<=0)
		{
			Time.timeScale = 0;

			//for you lost
			youlosscanvas.enabled = true;
			timer = 1.0f;

		}//if
		
	}//fun

	public void RateUsBT()
	{
		//for rate us
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalnemex.grandcityauto");
	}


}
