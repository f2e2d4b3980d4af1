/*
 * Gives a single mission when the player enters this trigger, with no random choice.
 * OnTriggerEnter opens the chat if the machine-gun or RPG flag is 1, and otherwise shows a notice
 * and deactivates the object after three seconds. NextClick alternates msgbox and msgbox1 through
 * four lines using textcheck, and OKBT fades out and loads PoliceMissile.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Harry_Point : MonoBehaviour
{
	public Canvas chatCanvas;
	public Canvas ExtraCanvas;
	public RawImage characterImg,characterImg1;
	public GameObject msgbox,msgbox1;
	public Text MsgText,MsgText1;
	private int textcheck;
	private int randomLevelCheck;
	public RawImage OkBTIMG,NextBTIMG;
	public Text ExtraCanvasText;
	// Use this for initialization
	void Start ()
	{
		OkBTIMG.enabled = false;
		ExtraCanvas.enabled = false;
		chatCanvas.enabled = false;
	}
	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			PlayerPrefs.SetInt("BossPoint_1",1);
			if(PlayerPrefs.GetInt("MACHINEGUN_PURCHASE") == 1 || PlayerPrefs.GetInt("RPG_PURCHASE") == 1)
			{
				chatCanvas.enabled = true;
				// The script only starts while msgbox is showing; a second entry while msgbox1 is
				// up keeps the current step.
				if(msgbox.activeSelf)
				{
					msgbox.SetActive(false);
					msgbox1.SetActive(true);
					MsgText1.text = "Hey Andrea! Boss Decided to gives you such a big job.";
					textcheck = 1;
				}
			}
			else
			{
				ExtraCanvas.enabled = true;
				ExtraCanvasText.text = "You have not machine gun or RPG.";
				StartCoroutine ("DelayInSetActiveFalse");
			}
		}
	}
	public void NextClick()
	{
		// Trace: entry sets step 1; a press shows msgbox with "Which kind of Job ?" and step 2;
		// the next shows msgbox1 with the long brief and step 3; the last shows msgbox and swaps
		// Next for OK.
		if(msgbox.activeSelf)
		{
			msgbox.SetActive(false);
			msgbox1.SetActive(true);
			if(textcheck == 2)
			{
				MsgText1.text = "Defence Research and Development Organisation made explosive Missile with latest technologies.For testing purpose of they set missile at mountain area.They want to first test its power and range thats why they choose sea side area.Now Mountain side area is fully restricted. Only Govt & Defence Ministry Officers are allowed in that area. Lots of cops are there for security.Boss gives you very difficult job to break all security & take command of those missiles to destroy city area.Are you ready for this job or not ?";
				textcheck = 3;
			}
		}
		else
		{
			msgbox.SetActive(true);
			msgbox1.SetActive(false);
			if(textcheck == 1)
			{
				MsgText.text = "Which kind of Job ?";
				textcheck = 2;
			}
			else if(textcheck == 3)
			{
				MsgText.text = "Yes, I am always ready for this kind of work.";
				NextBTIMG.enabled = false;
				OkBTIMG.enabled = true;
			}
		}
	}
	IEnumerator DelayInSetActiveFalse()
	{
		yield return new WaitForSeconds(3);
		this.gameObject.SetActive(false);
	}
//////////////////// OK button function ///////////////////////
	public void OKBT()
	{
		chatCanvas.enabled = false;
		StartCoroutine ("DelayInLevelOpen");
	}
	IEnumerator DelayInLevelOpen()
	{
		// Requires an object named CITY with a Fading component; the float from BeginFade sets the
		// wait.
		float fadeTime = GameObject.Find("CITY").GetComponent<Fading>().BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
		Application.LoadLevel("PoliceMissile");
	}
}
