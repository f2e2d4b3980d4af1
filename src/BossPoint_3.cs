/*
 * Runs a trigger point that offers one of two randomly chosen briefings, a street fight or a
 * sniper mission, and loads the matching scene once the player accepts. The flow matches
 * BossPoint_2: Start rolls and hides, OnTriggerEnter checks PlayerPrefs and opens the chat or
 * refuses and removes the point, NextClick steps the dialogue, and OKBT fades and loads. The
 * street-fight branch reads and advances BossPoint_2.chatsequence, so both points share progress
 * through the three fight conversations.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class BossPoint_3 : MonoBehaviour {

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
	
	public Texture YesBT;
	
	public Texture NoBT;
	
	public Texture OkTex;

	public Text ExtraCanvasText;

	void Start () 
	{
		NotEnoughBT.enabled = false;
		OkBTIMG.enabled = false;
		ExtraCanvas.enabled = false;
		// The upper bound is excluded, so only 0 (street fight) or 1 (sniper) can be rolled.
		randomLevelCheck = Random.Range(0,2);
		chatCanvas.enabled = false;
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			PlayerPrefs.SetInt("BossPoint_1",1);
			if(randomLevelCheck == 0)
			{
				// Unset stats read as 0 and pass. Either stat above 0.4 refuses the fight.
				if(PlayerPrefs.GetFloat("PunchPower") <= 0.4f && PlayerPrefs.GetFloat("ShieldPower") <= 0.4f)
				{
					chatCanvas.enabled = true;
					if(msgbox.activeSelf)
					{
						msgbox.SetActive(false);
						msgbox1.SetActive(true);
						// The opening is always this greeting with textcheck 1, whatever the
						// shared sequence holds. NextClick then continues from step 1 within the
						// current sequence.
						MsgText1.text = " Hi Andrea. I have some work for you according to your skill.";
						textcheck = 1;
					}

				}
				else
				{
					ExtraCanvas.enabled = true;
					ExtraCanvasText.text = "Shield power and punch power too high.";
					StartCoroutine("DelayInSetActiveFalse");
				}
			}
			else if(randomLevelCheck == 1)
			{

				if(PlayerPrefs.GetInt("SNIPER_PURCHASE") == 1)
				{
					chatCanvas.enabled = true;
					// This is written as soon as the chat opens, before OK is pressed, so it stays
					// set even if the level is never loaded.
					PlayerPrefs.SetInt("Sniper_Level",2);
					if(msgbox.activeSelf)
					{
						msgbox.SetActive(false);
						msgbox1.SetActive(true);
						MsgText1.text = "Police plan to kill your friend. You have to save his life.";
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
	/// <summary>
	/// Waits 3 seconds after a refusal, then deactivates this object so its trigger stops firing.
	/// </summary>
	IEnumerator DelayInSetActiveFalse()
	{
		yield return new WaitForSeconds(3);
		gameObject.SetActive(false);
	}
	public void NextClick()
	{
		if(randomLevelCheck == 0)
		{
			// The step values mirror BossPoint_2, and both classes write the same static counter,
			// so changes to one conversation's steps affect both points.
			if(BossPoint_2.chatsequence == 0)
			{
				if(msgbox.activeSelf)
				{
					msgbox.SetActive(false);
					msgbox1.SetActive(true);
					if(textcheck == 2)
					{
						MsgText1.text = "About street fight";
						textcheck = 3;
					}
					else if(textcheck == 4)
					{
						MsgText1.text = "Yes Street Fight. Lots of investors waiting for your answer.";
						textcheck = 5;
					}
					else if(textcheck == 6 )
					{
						MsgText1.text = " I will pay you $ 1000. If you win this fight. What you say Yes or No ?";
						textcheck = 7;
					}
					else if(textcheck == 8)
					{
						MsgText1.text = "wait wait one minute …. Ok I will pay $1400. Its my last offer.";
						textcheck = 9;
					}
				}
				else
				{
					msgbox.SetActive(true);
					msgbox1.SetActive(false);
					
					if(textcheck == 1)
					{
						MsgText.text = "Which kind of work ?";
						textcheck = 2;
					}
					else if(textcheck == 3)
					{
						MsgText.text = "Street Fight ?";
						textcheck = 4;
					}
					else if(textcheck == 5)
					{
						MsgText.text = "What about my prize ?";
						textcheck = 6;
					}
					else if(textcheck == 7)
					{						
						NextBTIMG.enabled = true;
						OkBTIMG.enabled = true;
						NextBTIMG.texture = NoBT;
						textcheck = 8;
					}
					else if(textcheck == 9)
					{						
						MsgText.text = "Now it is OK. Lets go for fight.";
						NextBTIMG.enabled = false;
						OkBTIMG.enabled = true;
						BossPoint_2.chatsequence = 1;
					}
				}
			}
			else if(BossPoint_2.chatsequence == 1)
			{
				if(msgbox.activeSelf)
				{
					msgbox.SetActive(false);
					msgbox1.SetActive(true);

					// Sets the challenge message only while textcheck is still 0, which means
					// entry did not write an opening line.
					if(textcheck == 0)
					{
						MsgText1.text = "I have one Message for you from Russian Mafia gang is that “One fighter of Russian Mafia gang want fight with you.He give you open challenge for fight. If you have dare to fight with him than come otherwise change your gender.So please tell me what should I say to them ?";
						textcheck = 1;
					}
				}
				else
				{
					msgbox.SetActive(true);
					msgbox1.SetActive(false);
					// With textcheck 1 from entry, the first press goes straight to the player's
					// answer and moves the shared sequence to 2.
					if(textcheck == 1)
					{
						MsgText.text = "Lets go for fight. I will give him proper answer.";
						NextBTIMG.enabled = false;
						OkBTIMG.enabled = true;
						BossPoint_2.chatsequence = 2;
					}
				}
			}
			else if(BossPoint_2.chatsequence == 2)
			{
				if(msgbox.activeSelf)
				{
					msgbox.SetActive(false);
					msgbox1.SetActive(true);
					if(textcheck == 0)
					{
						MsgText1.text = "New Fighters are joined this fighting game. Now this match is going to very dangerous. Do you want to fight in this match ?";
						textcheck = 1;
					}
					else if(textcheck == 2)
					{
						MsgText1.text = "$ 1500";
						textcheck = 3;
					}
				}
				else
				{
					msgbox.SetActive(true);
					msgbox1.SetActive(false);
					if(textcheck == 1)
					{
						// Coin flip: 0 asks for the prize and continues the chat; 1 declines,
						// resets the sequence to 0 and hides both buttons.
						int a = Random.Range(0,2);
						if(a == 0)
						{
							MsgText.text = "I love to fight this kind of dangerous match. Tell me what is winning prize ? ";
							textcheck = 2;
						}
						else
						{
							MsgText.text = "No I am not come for fight. You will go in fighting ring & win this match. Best of Luck.";
							BossPoint_2.chatsequence = 0;
							NextBTIMG.enabled = false;
							OkBTIMG.enabled = false;
						}
					}
					else if(textcheck == 3)
					{
						MsgText.text = "Great... Lets go for fight. ";
						NextBTIMG.enabled = false;
						OkBTIMG.enabled = true;
						BossPoint_2.chatsequence = 0;
					}
				}
			}
			
		}
		else if(randomLevelCheck == 1)
		{
			if(msgbox.activeSelf)
			{
				msgbox.SetActive(false);
				msgbox1.SetActive(true);
				// Sniper trace: entry sets 1, the next press has the player ask for the location
				// (2), and the press after that gives the final instructions with OK in place of
				// Next.
				if(textcheck == 2)
				{
					MsgText1.text = "You can’t directly fight with whole police team. Shoot all cops with sniper before they kill your friend.I guide you for his location.";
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
					MsgText.text = " Please tell me about his location.";
					textcheck = 2;
				}
			}
		}
	}
	
	/// <summary>
	/// Hides the chat and starts the fade-then-load coroutine.
	/// </summary>
	public void OKBT()
	{
		chatCanvas.enabled = false;
		StartCoroutine("DelayInLevelOpen");
	}
	
	IEnumerator DelayInLevelOpen()
	{
		// Needs a CITY object with a Fading component. The fade time that BeginFade returns is the
		// wait before the scene loads.
		float fadeTime = GameObject.Find("CITY").GetComponent<Fading>().BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
		if(randomLevelCheck == 0)
		{
			Application.LoadLevel("Fighter");
		}
		else if(randomLevelCheck == 1)
		{
			Application.LoadLevel("SniperLevel");
		}
	}
}
