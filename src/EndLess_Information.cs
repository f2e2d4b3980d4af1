/*
 * Shows or hides the mission briefing canvas when the scene starts, based on the saved
 * "Sniper_Level". Levels 1 and 4 get their own text, and 2, 3 and 5 hide the canvas. Any other
 * value leaves the canvas and text as set in the scene. The OK button hides it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class EndLess_Information : MonoBehaviour 
{
	public Text identifyText;
	private int i;
	public Canvas Endless_InformationCanvas;


	void Start () 
	{

		if (PlayerPrefs.GetInt ("Sniper_Level") == 1)
		{
			identifyText.text =" You have to shoot the wanted terrorist who is holding rifle in his hand. Shoot him before he run away.";
		}
		else if (PlayerPrefs.GetInt ("Sniper_Level") == 2)
		{
			Endless_InformationCanvas.enabled = false;
		}
		else if (PlayerPrefs.GetInt ("Sniper_Level") == 3)
		{
			Endless_InformationCanvas.enabled = false;
		}
		else if (PlayerPrefs.GetInt ("Sniper_Level") == 4)
		{
			identifyText.text ="They are professional shooter. You have to kill all the gang members before they kill you.";
		}	
		else if (PlayerPrefs.GetInt ("Sniper_Level") == 5)
		{
			Endless_InformationCanvas.enabled = false;
		}	

	}
	
	/// <summary>
	/// Sets timeScale to 0 after two seconds, which freezes time-based gameplay.
	/// </summary>
	IEnumerator delayInPause()
	{
		yield return new WaitForSeconds(2);
		Time.timeScale=0;
	}

	public void Endless_InformationCanvas_OKBT()
	{
		Endless_InformationCanvas.enabled = false;

	}
}
