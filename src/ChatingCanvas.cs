/*
 * Runs a scripted price negotiation in two alternating message boxes. Each NextBT call swaps which
 * box is visible and picks the new text from the textcheck step, advancing it. Two steps choose at
 * random between accepting and refusing. On acceptance the Next image gives way to the OK image,
 * and OKBT hides the canvas.
 */
using UnityEngine;
using UnityEngine.UI;
public class ChatingCanvas : MonoBehaviour
{
    public GameObject msgbox;
    public GameObject msgbox1;
    public Text MsgText;
    public Text MsgText1;
    /// <summary>
    /// Dialogue step, starting at 0. Even steps are read while msgbox is visible and odd ones while
    /// msgbox1 is, so the first click expects msgbox active. No branch matches step 9, so later
    /// clicks only swap the boxes.
    /// </summary>
    int textcheck;
    public RawImage OkBTIMG;
    public RawImage NextBTIMG;
    public Canvas ChattingCanvas;
    // Start is called before the first frame update
    void Start()
    {
        OkBTIMG.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void NextBT()
    {
        if (msgbox.activeSelf == true)
        {
            msgbox.SetActive(false);
            msgbox1.SetActive(true);

            if (textcheck == 0)
            {
                 MsgText1.text = "Which Kind Of Job?";
                 textcheck = 1;
            }

            else if (textcheck == 2)
            {
                 MsgText1.text = "It’s to risky. Find any other Person ";
                 textcheck = 3;
            }

             else if (textcheck == 4)
             {
                 MsgText1.text = "It’s not enough for this work. ";
                 textcheck = 5;
             }

             else if (textcheck == 6)
             {
                 // Random.Range with int bounds excludes the maximum, so q is 0 or 1. On 0 the
                 // deal closes and textcheck stays at 6.
                 int q = Random.Range(0, 2);
                 if (q == 0)
                 {
                   MsgText1.text = "It is OK , Done";
                   NextBTIMG.enabled = false;
                   OkBTIMG.enabled = true; 
                 }

                 else{
                  MsgText1.text = "no, It’s not enough.";
                  textcheck = 7;
                 }
             }

            else if (textcheck == 8)
             {
                   MsgText1.text = "It is OK , Done";
                   NextBTIMG.enabled = false;
                   OkBTIMG.enabled = true;
             }

        }
        else
        {
            msgbox.SetActive(true);
            msgbox1.SetActive(false);

            if (textcheck == 1)
            {
                 MsgText.text = "You have to Steal 2 New Branded Sports car & Deliver on time.";
                 textcheck = 2;
            }

            else if (textcheck == 3)
            {
                 MsgText.text = "I will give you $ 500 for your risk.";
                 textcheck = 4;
            }

            else if (textcheck == 5)
            {
                 MsgText.text = "OK than $700. What you say ? Want this Job or Not ?";
                 textcheck = 6;
            }

            else if (textcheck == 7)
            {
                 // Same coin flip: 0 leads to step 8, which msgbox1 always accepts, and 1 ends at
                 // step 9.
                 int p = Random.Range(0, 2);
                 if (p == 0)
                 {
                    MsgText.text = "Ok than $1000 is my last offer";
                    textcheck = 8;
                 }
                 else
                 {
                    MsgText.text = "Not give Contract";
                    textcheck = 9;
                 }
                  
            }
        }
    }

    public void OKBT()
    {
        // Disables only the Canvas component, hiding its contents while this script's GameObject
        // stays active.
        ChattingCanvas.enabled =false;
    }
}
