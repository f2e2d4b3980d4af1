/*
 * Shows a helicopter-trip prompt when the player enters this trigger; OK stores the Helicopter
 * flag, fades out and loads CarLevel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Point_3Helicopter : MonoBehaviour
{
	public Canvas chatCanvas;
	public Text MsgText1;
	private int textcheck;
	private int randomLevelCheck;
	// Use this for initialization
	void Start ()
	{
		MsgText1.text = "Helicopter Flying is not an easy job but you have change to fly this helicopter. For your learning stage enjoy free trip of helicopter.";
		randomLevelCheck = Random.Range(0,3);
		chatCanvas.enabled = false;
	}
	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			// Point_3 is stored on entry, whether or not OK is pressed.
			PlayerPrefs.SetInt("Point_3",1);
			chatCanvas.enabled = true;
		}
	}
//////////////////// OK button function ///////////////////////
	public void OKBT()
	{
		chatCanvas.enabled = false;
		// Set before the fade so CarLevel can read it through PlayerPrefs.
		PlayerPrefs.SetInt("Helicopter",1);
		StartCoroutine ("DelayInLevelOpen");
	}
	IEnumerator DelayInLevelOpen()
	{
		// The wait equals the float BeginFade returns on the object named CITY.
		float fadeTime = GameObject.Find("CITY").GetComponent<Fading>().BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
		Application.LoadLevel("CarLevel");
	}
}
