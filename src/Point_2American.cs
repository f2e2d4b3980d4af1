/*
 * Shows a flying-car checkpoint prompt when the player enters this trigger; OK stores the
 * AmericanCar flags, fades out and loads CarLevel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Point_2American : MonoBehaviour
{
	public Canvas chatCanvas;
	public Text MsgText1;
	private int textcheck;
	private int randomLevelCheck;
	// Use this for initialization
	void Start ()
	{
		MsgText1.text = " Fly car & Collect all 20 check points from air.";
		randomLevelCheck = Random.Range(0,3);
		chatCanvas.enabled = false;
	}
	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			// Point_2 is stored on entry, before any choice.
			PlayerPrefs.SetInt("Point_2",1);
			chatCanvas.enabled = true;
		}
	}
//////////////////// OK button function ///////////////////////
	public void OKBT()
	{
		chatCanvas.enabled = false;
		// Written before the fade so the loaded scene can read them; this point sets
		// AmericanCar1_3.
		PlayerPrefs.SetInt("AmericanCar",1);
		PlayerPrefs.SetInt("AmericanCar1_3",1);
		StartCoroutine ("DelayInLevelOpen");
	}
	IEnumerator DelayInLevelOpen()
	{
		float fadeTime = GameObject.Find("CITY").GetComponent<Fading>().BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
		Application.LoadLevel("CarLevel");
	}
}
