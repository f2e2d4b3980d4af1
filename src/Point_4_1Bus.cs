/*
 * Shows a flying-bus prompt when the player enters this trigger; OK stores the BusFly flag, fades
 * out and loads CarLevel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Point_4_1Bus : MonoBehaviour
{
	public Canvas chatCanvas;
	public Text MsgText1;
	private int textcheck;
	private int randomLevelCheck;
	// Use this for initialization
	void Start ()
	{
		MsgText1.text = " Enjoy the Free Driving of Flying City Bus.Be careful during flying a bus because lots of building & mountain in your way cause crash your bus";
		randomLevelCheck = Random.Range(0,3);
		chatCanvas.enabled = false;
	}
	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			// Point_3 is stored on entry, before any choice.
			PlayerPrefs.SetInt("Point_3",1);
			chatCanvas.enabled = true;
		}
	}
//////////////////// OK button function ///////////////////////
	public void OKBT()
	{
		// Written before the fade so the loaded scene can read it.
		PlayerPrefs.SetInt("BusFly",1);
		chatCanvas.enabled = false;
		StartCoroutine ("DelayInLevelOpen");
	}
	IEnumerator DelayInLevelOpen()
	{
		// Needs an object named CITY with a Fading component; the float it returns is the wait.
		float fadeTime = GameObject.Find("CITY").GetComponent<Fading>().BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
		Application.LoadLevel("CarLevel");
	}
}
