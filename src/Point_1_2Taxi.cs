/*
 * Shows the taxi-job prompt when the player enters the trigger, and on OK stores the taxi flags,
 * fades out and loads CarLevel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Point_1_2Taxi : MonoBehaviour
{
	public Canvas chatCanvas;
	public Text MsgText1;
	private int textcheck;
	private int randomLevelCheck;
	// Use this for initialization
	void Start ()
	{
		randomLevelCheck = Random.Range(0,3);
		MsgText1.text = "Be a professional Taxi Driver. Show your Driving Skill. Pickup & Drop passenger.";
		chatCanvas.enabled = false;
	}
	
	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			PlayerPrefs.SetInt("Point_1",1);
			chatCanvas.enabled = true;
		}
	}
//////////////////// OK button function ///////////////////////
	public void OKBT()
	{
		// Flags are written before the fade so CarLevel can read them; this point sets
		// TaxiLevel6_8.
		PlayerPrefs.SetInt("TaxiLevel",1);
		PlayerPrefs.SetInt("TaxiLevel6_8",1);
		chatCanvas.enabled = false;
		StartCoroutine ("DelayInLevelOpen");
	}
	IEnumerator DelayInLevelOpen()
	{
		// Needs an object named CITY carrying a Fading component; its returned float is the wait.
		float fadeTime = GameObject.Find("CITY").GetComponent<Fading>().BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
		Application.LoadLevel("CarLevel");
	}
}
