/*
 * Shows a bus-driving prompt when the player enters this trigger; OK stores the BusLevel flag,
 * fades out and loads CarLevel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Point_4Bus : MonoBehaviour
{
	public Canvas chatCanvas;
	public Text MsgText1;
	private int textcheck;
	private int randomLevelCheck;
	// Use this for initialization
	void Start ()
	{
		MsgText1.text = "Be a professional Bus Driver. Show your Driving Skill. Pickup & Drop passenger.";
		randomLevelCheck = Random.Range(0,3);
		chatCanvas.enabled = false;
	}
	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			// Entry writes Point_3, the same key the helicopter, flying-bus and ambulance points
			// here write.
			PlayerPrefs.SetInt("Point_3",1);
			chatCanvas.enabled = true;
		}
	}
//////////////////// OK button function ///////////////////////
	public void OKBT()
	{
		// Set before the fade so CarLevel can read it through PlayerPrefs.
		PlayerPrefs.SetInt("BusLevel",1);
		chatCanvas.enabled = false;
		StartCoroutine ("DelayInLevelOpen");
	}
	IEnumerator DelayInLevelOpen()
	{
		float fadeTime = GameObject.Find("CITY").GetComponent<Fading>().BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
		Application.LoadLevel("CarLevel");
	}
}
