/*
 * Runs one trigger point that offers a randomly chosen job. Start hides the chat and notice UI and
 * fixes a job index of 0, 1 or 2 for this object's lifetime. When the player enters the trigger, a
 * chat opens whose first message depends on that index and on PlayerPrefs purchase flags; for the
 * sniper job without a sniper, a notice appears instead and the object deactivates after three
 * seconds. NextClick swaps between the two message boxes and, for the sniper job, walks a short
 * scripted dialogue. OKBT closes the chat and, once a fade on the "CITY" object has run, loads the
 * scene matching the job index.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class BossPoint_1 : MonoBehaviour
{
    //For boss 1 point
    public Canvas chatCanvas;
    public Canvas ExtraCanvas;
    public RawImage characterImg;
    public RawImage characterImg1;

    public GameObject msgbox;
    public GameObject msgbox1;
    public Text MsgText;
    public Text MsgText1;
    /// <summary>
    /// Dialogue step for job 2. The trigger sets it to 1 and NextClick advances it up to 5; jobs 0
    /// and 1 leave it at 0.
    /// </summary>
    private int textcheck;
    /// <summary>
    /// Job index drawn once in Start; NextClick and DelayInLevelOpen read it to pick the dialogue
    /// and the scene.
    /// </summary>
    private int randomLevelCheck;
    public RawImage OkBTIMG;
    public RawImage NextBTIMG;
    public Text ExtraCanvasText;

    void Start()
    {
        OkBTIMG.enabled = false;
        ExtraCanvas.enabled = false;
        // The integer overload excludes the upper bound, so the result is 0, 1 or 2.
        randomLevelCheck = Random.Range(0, 3);
        chatCanvas.enabled = false;
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            // Recorded on every Player entry, whichever job branch then runs or is skipped.
            PlayerPrefs.SetInt("BossPoint_1", 1);

            if (randomLevelCheck == 0)
            {
                // Job 0 needs a PoliceMissile count of at least 1; otherwise entering does nothing
                // beyond setting the flag above.
                if (PlayerPrefs.GetInt("PoliceMissile") >= 1)
                {
                    chatCanvas.enabled = true;
                    // Text and buttons change only while msgbox is showing; if msgbox1 is already
                    // up, the canvas just reappears as it was left.
                    if (msgbox.activeSelf)
                    {
                        msgbox.SetActive(false);
                        msgbox1.SetActive(true);
                        MsgText1.text = " I have one contract for you to destroy some areas of city. I will give you $500 per location. You have to Destroy 2 areas.";
                        NextBTIMG.enabled = false;
                        OkBTIMG.enabled = true;
                    }
                }
            }
            else if (randomLevelCheck == 1)
            {
                chatCanvas.enabled = true;
                if (msgbox.activeSelf)
                {
                    msgbox.SetActive(false);
                    msgbox1.SetActive(true);
                    MsgText1.text = " I got information about location of African mafia. Around 50 gunner mafia are that at location.You have to kill all of them & be careful they are professional shooter.";
                    NextBTIMG.enabled = false;
                    OkBTIMG.enabled = true;
                }
            }
            else if (randomLevelCheck == 2)
            {
                if (PlayerPrefs.GetInt("SNIPER_PURCHASE") == 1)
                {
                    chatCanvas.enabled = true;
                    // Sniper_Level is set as soon as the dialogue starts, before the player
                    // presses OK.
                    PlayerPrefs.SetInt("Sniper_Level", 1);
                    if (msgbox.activeSelf)
                    {
                        msgbox.SetActive(false);
                        msgbox1.SetActive(true);
                        MsgText1.text = "Hey Andrea ! You have good opportunity to earn money.";
                        // Starts the job 2 dialogue at step 1; NextClick advances it from here.
                        textcheck = 1;
                    }
                }
                else
                {
                    ExtraCanvas.enabled = true;
                    ExtraCanvasText.text = "You have not Sniper for complete this level.";

                    // The coroutine is started by name, so the string must match the method below.
                    StartCoroutine("DelayInSetActiveFalse");
                }

            }
        }
    }

    IEnumerator DelayInSetActiveFalse()
    {
        yield return new WaitForSeconds(3);
        // Deactivating this object removes the trigger point, so no further entries are handled
        // while it stays inactive.
        gameObject.SetActive(false);
    }

    public void NextClick()
    {
        // For jobs 0 and 1, each call only swaps which of the two boxes is visible and never
        // changes their text.
        if (randomLevelCheck == 0)
        {
            if (msgbox.activeSelf)
            {
                msgbox.SetActive(false);
                msgbox1.SetActive(true);

            }
            else
            {
                msgbox.SetActive(true);
                msgbox1.SetActive(false);

            }
        }
        else if (randomLevelCheck == 1)
        {
            if (msgbox.activeSelf)
            {
                msgbox.SetActive(false);
                msgbox1.SetActive(true);

            }
            else
            {
                msgbox.SetActive(true);
                msgbox1.SetActive(false);

            }
        }
        else if (randomLevelCheck == 2)
        {
            if (msgbox.activeSelf)
            {
                msgbox.SetActive(false);
                msgbox1.SetActive(true);

                // With msgbox1 now shown, steps 2 and 4 write its next line. Trace: 1 gives "Tell
                // me" (2), then the target line (3), then the payment question (4), then the offer
                // (5), then the reply that swaps Next for OK.
                if (textcheck == 2)
                {
                    MsgText1.text = "You have to shoot Italian mafia Gang member with sniper.";
                    textcheck = 3;
                }
                else if (textcheck == 4)
                {
                    MsgText1.text = " I will pay you $ 500 for this job … Is it OK ? ";
                    textcheck = 5;
                }
            }
            else
            {
                msgbox.SetActive(true);
                msgbox1.SetActive(false);

                if (textcheck == 1)
                {
                    MsgText.text = "Tell me ";
                    textcheck = 2;
                }
                else if (textcheck == 3)
                {
                    MsgText.text = " How much money you will pay for this job ?";
                    textcheck = 4;
                }
                else if (textcheck == 5)
                {
                    // Step 5 is final: textcheck stays at 5, so later calls only toggle the two
                    // boxes.
                    MsgText.text = "Great.. Show me the location & identification of target.";
                    NextBTIMG.enabled = false;
                    OkBTIMG.enabled = true;
                }
            }
        }
    }

    public void OKBT()
    {
        chatCanvas.enabled = false;
        StartCoroutine("DelayInLevelOpen");
    }

    IEnumerator DelayInLevelOpen()
    {
        // The wait length is the value BeginFade returns, so the scene loads only after the fade
        // time passes. A "CITY" object with a Fading component must exist, or this line throws.
        float fadeTime = GameObject.Find("CITY").GetComponent<Fading>().BeginFade(1);
        yield return new WaitForSeconds(fadeTime);
        if (randomLevelCheck == 0)
        {
            Application.LoadLevel("MissileLauncher");

        }
        else if (randomLevelCheck == 1)
        {
            Application.LoadLevel("TerroristBigGun");
        }
        else if (randomLevelCheck == 2)
        {
            Application.LoadLevel("SniperLevel");

        }
    }
}
