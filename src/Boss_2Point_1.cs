/*
 * Runs a trigger point that opens one of three randomly chosen briefings (car theft, a sniper
 * contract or a rescue), then fades out and loads the matching scene after the player accepts.
 * Start rolls the branch and hides the buttons. OnTriggerEnter checks PlayerPrefs and either opens
 * the chat or shows a refusal and removes the point, and NextClick advances the dialogue through
 * textcheck. The car-theft branch ends in a price negotiation where OKBT continues and NotClickBT
 * refuses, closes the chat and removes the point.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Boss_2Point_1 : MonoBehaviour {

	public Canvas chatCanvas;

	public Canvas ExtraCanvas;

	public RawImage characterImg;

	public RawImage characterImg1;

	public GameObject msgbox;

	public GameObject msgbox1;

	public Text MsgText;

	public Text MsgText1;
	
	private int textcheck;
	
	private int randomLevelCheck;

	public RawImage OkBTIMG;

	public RawImage NextBTIMG;

	public RawImage NotEnoughBT;

	/// <summary>
	/// Second decline button, shown only at the final offer of the car-theft negotiation.
	/// </summary>
	public RawImage notEnoughBTFinal;

	public Texture YesBT;

	public Texture NoBT;

	public Texture OkTex;

	public Text ExtraCanvasText;

	void Start () 
	{
		OkBTIMG.enabled = false;
		notEnoughBTFinal.enabled = false;
		NotEnoughBT.enabled = false;
		ExtraCanvas.enabled = false;
		// Gives 0, 1 or 2, because the upper bound of an int range is excluded.
		randomLevelCheck = Random.Range(0,3);
		chatCanvas.enabled = false;
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			PlayerPrefs.SetInt("BossPoint_1",1);
			// Car theft has no purchase or stat requirement, so entering always opens the chat.
			if(randomLevelCheck == 0)
			{
				chatCanvas.enabled = true;
				if(msgbox.activeSelf)
				{
					msgbox.SetActive(false);
					msgbox1.SetActive(true);
					MsgText1.text = " Hi Andrea ";
					textcheck = 1;
				}
			}
			else if(randomLevelCheck == 1)
			{
				if(PlayerPrefs.GetInt("SNIPER_PURCHASE") == 1)
				{
					chatCanvas.enabled = true;
					// Written on entry, before OK is pressed, so it is set whether or not the
					// level loads.
					PlayerPrefs.SetInt("Sniper_Level",3);
					if(msgbox.activeSelf)
					{
						msgbox.SetActive(false);
						msgbox1.SetActive(true);
						MsgText1.text = "Hey Andrea ! I have another sniper contract. You have to snipe fighter of Italian Gang Member.";
						textcheck = 1;
					}
				}
				else
				{
					ExtraCanvas.enabled = true;
					ExtraCanvasText.text = "You have not Sniper for complete this level.";
					StartCoroutine("DelayInSetActiveFalse");
				}
			}
			else if(randomLevelCheck == 2)
			{
				if(PlayerPrefs.GetInt("MACHINEGUN_PURCHASE") == 1 || PlayerPrefs.GetInt ("AK_47_PURCHASE") == 1 || PlayerPrefs.GetInt("PISTOL_PURCHASE") == 1 || PlayerPrefs.GetInt("SHOTGUN_PURCHASE") == 1 || PlayerPrefs.GetInt("DOUBLE_MACHINEGUN_PURCHASE") == 1 )
				{
					chatCanvas.enabled = true;
					if(msgbox.activeSelf)
					{
						msgbox.SetActive(false);
						msgbox1.SetActive(true);
						MsgText1.text = "One bad News for you Andreas. African mafia kidnapped your girl friend.?";
						textcheck = 1;
					}
				}
				else
				{
					ExtraCanvas.enabled = true;
					ExtraCanvasText.text = "You have not Sniper for complete this level.";
					StartCoroutine("DelayInSetActiveFalse");
				}
			}
		}
	}
	IEnumerator DelayInSetActiveFalse()
	{
		yield return new WaitForSeconds(3);
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Each press shows the box that was hidden, and textcheck picks its text and the next step.
	/// Car-theft trace: 1 greeting, 2 hi, 3 contract, 4 question, 5 task, 6 risk, 7 money, 8 how
	/// much, 9 $100 offer, 10 decline and OK buttons, 11 $130 offer, then the final decline and OK
	/// buttons.
	/// </summary>
	public void NextClick()
	{
		if(randomLevelCheck == 0)
		{
			if(msgbox.activeSelf)
			{
				msgbox.SetActive(false);
				msgbox1.SetActive(true);
				if(textcheck == 2)
				{
					MsgText1.text = "I have new contract for you.";
					textcheck = 3;
				}
				else if(textcheck == 4)
				{
					MsgText1.text = "You have to steal 2 New Branded Royal & Expensive cars from city and deliver to our place.";
					textcheck = 5;
				}
				else if(textcheck == 6)
				{
					MsgText1.text = "You will get good money for this work.";
					textcheck = 7;
				}
				else if(textcheck == 8)
				{
					MsgText1.text  = "$100. Is it OK";
					textcheck = 9;
				}

				else if(textcheck == 10)
				{
					MsgText1.text = "$130 it is my last offer. Is it OK or NOT";
					textcheck = 11;
				}
			}
			else
			{
				msgbox.SetActive(true);
				msgbox1.SetActive(false);
				if(textcheck == 1)
				{
					MsgText.text = "Hi";
					textcheck = 2;
				}
				else if(textcheck == 3)
				{
					MsgText.text = "Which kind of contract ?";
					textcheck = 4;
				}
				else if(textcheck == 5)
				{
					MsgText.text = "Lots of risk in this work.";
					textcheck = 6;
				}

				else if(textcheck == 7)
				{
					MsgText.text = " How much ? ";
					textcheck = 8;
				}
				else if(textcheck == 9)
				{
					// First offer: shows NotEnoughBT and OK, with OK redrawn using the YesBT
					// texture. The player's text is left unchanged, and a further Next press
					// brings the $130 offer.
					NotEnoughBT.enabled = true;
					OkBTIMG.enabled = true;
					OkBTIMG.texture = YesBT;
					textcheck = 10;
				}
				else if(textcheck == 11)
				{
					// At the final offer textcheck stays 11, so Next keeps swapping boxes and
					// repeating this step.
					notEnoughBTFinal.enabled = true;
					OkBTIMG.enabled = true;
					OkBTIMG.texture = YesBT;
				}

			}
		}
		else if(randomLevelCheck == 1)
		{
			if(msgbox.activeSelf)
			{
				msgbox.SetActive(false);
				msgbox1.SetActive(true);
				if(textcheck == 2)
				{
					MsgText1.text = "No, I don’t have any identification about him.";
					textcheck = 3;
				}
				else if(textcheck == 4)
				{
					MsgText1.text = "I have only one information about him. Girls are his weak point.";
					textcheck = 5;
				}
				else if(textcheck == 6)
				{
					MsgText1.text  = "I will pay you $ 500 for this job";
					NextBTIMG.enabled = false;
					OkBTIMG.enabled = true;

				}
			}
			else
			{
				msgbox.SetActive(true);
				msgbox1.SetActive(false);
				if(textcheck == 1)
				{
					MsgText.text = "Do you have any identification about him ?";
					textcheck = 2;
				}
				else if(textcheck == 3)
				{
					MsgText.text = "How can I identify ?";
					textcheck = 4;
				}
				else if(textcheck == 5)
				{
					MsgText.text = "Ok . I will find him and What about payment ?";
					textcheck = 6;
				}
			}
		}
		else if(randomLevelCheck == 2)
		{
			if(msgbox.activeSelf)
			{
				msgbox.SetActive(false);
				msgbox1.SetActive(true);
				if(textcheck == 2)
				{
					MsgText1.text = "I have no idea about it. You have to rescue her. I got some information about her location.She is somewhere in under construction building.";
					NextBTIMG.enabled = false;
					OkBTIMG.enabled = true;

				}

			}
			else
			{
				msgbox.SetActive(true);
				msgbox1.SetActive(false);
				if(textcheck == 1)
				{
					MsgText.text = "Why they kidnapped my girl friend ?";
					textcheck = 2;
				}
			
			}
		}
	}
	
	public void OKBT()
	{
		chatCanvas.enabled = false;
		StartCoroutine("DelayInLevelOpen");
	}

	/// <summary>
	/// Puts the refusal into the other speaker's text, then after 2 seconds DelayInDisable closes
	/// the chat and deactivates this point.
	/// </summary>
	public void NotClickBT()
	{
		MsgText1.text  = "Sorry Andrea. I can’t give you this contract.";
		StartCoroutine("DelayInDisable");
	}
	IEnumerator DelayInLevelOpen()
	{
		// Needs a CITY object with a Fading component. After waiting the returned fade time, loads
		// the scene for the branch rolled in Start.
		float fadeTime = GameObject.Find("CITY").GetComponent<Fading>().BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
		if(randomLevelCheck == 0)
		{
			Application.LoadLevel("TruckLevel");
		}
		else if(randomLevelCheck == 1)
		{
			Application.LoadLevel("SniperLevel");
		}
		else if(randomLevelCheck == 2)
		{
			Application.LoadLevel("GirlFriend");
		}

	}
	IEnumerator DelayInDisable()
	{
		// Once this GameObject is inactive, its trigger no longer fires for the rest of the scene.
		yield return new WaitForSeconds(2);
		chatCanvas.enabled = false;
		gameObject.SetActive(false); 
	}
}
