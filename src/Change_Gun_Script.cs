/*
 * Runs a weapon selection screen. Each gun button saves its index under the MyGun PlayerPrefs key,
 * shows one highlight, name label and 3D model, and sets six stat bars at once. It also sets six
 * Final targets in percent. Every frame, Update calls ScrollerSystem, which eases a second set of
 * six bars toward those targets, and then shows or hides each gun's lock image from its purchase
 * key. The click handlers and ScrollerSystem share state only through Final0 to Final5 and the
 * TempGhati values, so a new click retargets bars that are still moving.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Change_Gun_Script : MonoBehaviour
{
    /// <summary>
    /// Highlight images, one per gun slot. Every handler turns all of them off and then one on, so
    /// at most one shows after a click. Slots up to 7 are used, so at least eight entries are
    /// needed.
    /// </summary>
    public RawImage[] Transparent;
    public RawImage[] Gun_Name;
    public Image Damage;
    public Image Fire_Rate;
    public Image Stability;
    public Image Zoom;
    public Image Clip;
    public Image Reload;
    /// <summary>
    /// Animated bars driven by ScrollerSystem. Slots 0 to 5 follow Final0 to Final5, which hold the
    /// Damage, Fire_Rate, Stability, Zoom, Clip and Reload fills times 100.
    /// </summary>
    public Image[] ScrollImgGhati;

    /// <summary>
    /// Decimals used when comparing a bar with its target. With 2, a bar counts as arrived once
    /// both round to the same hundredth.
    /// </summary>
    private int DecimalTake = 2;
    /// <summary>
    /// TempGhati is each animated bar's current fill, from 0 to 1 and starting at 0. GlobalGhati is
    /// its target, recomputed each frame from Final, and Final is the target in percent. BarMove is
    /// the fill step per frame, and it is the only one given an initializer.
    /// </summary>
    private float TempGhati0, TempGhati1,TempGhati2,TempGhati3,TempGhati4,TempGhati5, 
    GlobalGhati0, GlobalGhati1,GlobalGhati2,GlobalGhati3,GlobalGhati4,GlobalGhati5,
    Final0,Final1,Final2,Final3,Final4,Final5,BarMove = 0.005f ;
    /// <summary>
    /// 3D models. Handlers deactivate all of them before activating their own, and they use slots
    /// up to 8, so at least nine entries are needed.
    /// </summary>
    public GameObject[] Big_Gun_Model;
    /// <summary>
    /// Lock overlays in slots 0 to 7, in the same order as the purchase keys checked in Update.
    /// </summary>
    public RawImage[] Gun_Lock_Image;

    /// <summary>
    /// Shown only while the sniper is selected; Start and every other handler hide it.
    /// </summary>
    public RawImage SniperZoomBT;

    /// <summary>
    /// Sets up the same highlight, name, stats and targets as the pistol handler. It writes no
    /// MyGun value, plays no sound and leaves Big_Gun_Model as the scene has it.
    /// </summary>
    void Start()
    {   SniperZoomBT.enabled = false;

        foreach (var item in Transparent)
        {
            item.enabled = false;
        }
        Transparent[0].enabled = true;

        foreach (var item in Gun_Name)
        {
            item.enabled = false;
        }
        Gun_Name[0].enabled = true;

        Damage.fillAmount = 0.5f;
        Fire_Rate.fillAmount = 0.3f;
        Stability.fillAmount = 0.4f;
        Zoom.fillAmount = 0f;
        Clip.fillAmount = 0.7f;
        Reload.fillAmount = 0.6f;
        // Targets in percent that match the fills above. ScrollerSystem divides them by 100, so 50
        // becomes 0.5 and the animated bar climbs from 0 to it in about 100 frames.
        Final0 = 50;
        Final1 = 30;
        Final2 = 40;
        Final3 = 0;
        Final4 = 70;
        Final5 = 60;


    }
    void Update()
    {
      // Bars move one step per call, so how fast they animate depends on the frame rate.
      ScrollerSystem();


        // PlayerPrefs.GetInt returns 0 for a key never set, so a gun stays locked until its key
        // holds exactly 1, and any other value also shows the lock. The check repeats every frame,
        // so a purchase written elsewhere appears without any refresh call.
        if (PlayerPrefs.GetInt("PISTOL_PURCHASE") == 1)
        {
            Gun_Lock_Image[0].enabled = false;
        }
        else
        {
            Gun_Lock_Image[0].enabled = true;
        }

         if (PlayerPrefs.GetInt("SHOTGUN_PURCHASE") == 1)
        {
            Gun_Lock_Image[1].enabled = false;
        }
        else
        {
            Gun_Lock_Image[1].enabled = true;
        }

         if (PlayerPrefs.GetInt("AK_47_PURCHASE") == 1)
        {
            Gun_Lock_Image[2].enabled = false;
        }
        else
        {
            Gun_Lock_Image[2].enabled = true;
        }

         if (PlayerPrefs.GetInt("SNIPER_PURCHASE") == 1)
        {
            Gun_Lock_Image[3].enabled = false;
        }
        else
        {
            Gun_Lock_Image[3].enabled = true;
        }

        if (PlayerPrefs.GetInt("SINGLE_MACHINEGUN_PURCHASE") == 1)
        {
            Gun_Lock_Image[4].enabled = false;
        }
        else
        {
            Gun_Lock_Image[4].enabled = true;
        }

        if (PlayerPrefs.GetInt("FIREGUN_PURCHASE") == 1)
        {
            Gun_Lock_Image[5].enabled = false;
        }
        else
        {
            Gun_Lock_Image[5].enabled = true;
        }

         if (PlayerPrefs.GetInt("DOUBLE_MACHINEGUN_PURCHASE") == 1)
        {
            Gun_Lock_Image[6].enabled = false;
        }
        else
        {
            Gun_Lock_Image[6].enabled = true;
        }

         if (PlayerPrefs.GetInt("RPG_PURCHASE") == 1)
        {
            Gun_Lock_Image[7].enabled = false;
        }
        else
        {
            Gun_Lock_Image[7].enabled = true;
        }

    }

    /// <summary>
    /// Moves each of the six bars one BarMove step toward its target per call. The comparison uses
    /// values rounded to DecimalTake places, so a bar stops once it is within about half a
    /// hundredth. It then snaps TempGhati to the rounded target, and the bar shows the snapped
    /// value from the next call on. Example: going from 0.5 to 0.6 takes about 20 steps of 0.005.
    /// </summary>
    void ScrollerSystem()
        {
            GlobalGhati0 = Final0/100;
            GlobalGhati1 = Final1/100;
            GlobalGhati2 = Final2/100;
            GlobalGhati3 = Final3/100;
            GlobalGhati4 = Final4/100;
            GlobalGhati5 = Final5/100;

              // Equal after rounding means the bar has arrived, and snapping drops the float error
              // built up by repeated 0.005 steps.
              if(Math.Round(TempGhati0,DecimalTake) == Math.Round(GlobalGhati0,DecimalTake))
                {
                ScrollImgGhati[0].fillAmount = TempGhati0;              
                TempGhati0 = (float)Math.Round(GlobalGhati0,DecimalTake);                    
                }
                else if (Math.Round(TempGhati0,DecimalTake) > Math.Round(GlobalGhati0,DecimalTake))
                {
                // The compound assignment changes TempGhati first, and the fill then takes the new
                // value.
                ScrollImgGhati[0].fillAmount = TempGhati0 -= BarMove;  
                }
                else if (Math.Round(TempGhati0,DecimalTake) < Math.Round(GlobalGhati0,DecimalTake))
                {
                ScrollImgGhati[0].fillAmount = TempGhati0 += BarMove;  
                }


                    // The same three-way step repeats for slots 1 to 5, each pairing
                    // ScrollImgGhati[n] with TempGhati n and Final n.
                    if(Math.Round(TempGhati1,DecimalTake) == Math.Round(GlobalGhati1,DecimalTake))
                {
                ScrollImgGhati[1].fillAmount = TempGhati1;              
                TempGhati1 = (float)Math.Round(GlobalGhati1,DecimalTake);                    
                }
                else if (Math.Round(TempGhati1,DecimalTake) > Math.Round(GlobalGhati1,DecimalTake))
                {
                ScrollImgGhati[1].fillAmount = TempGhati1 -= BarMove;  
                }
                else if (Math.Round(TempGhati1,DecimalTake) < Math.Round(GlobalGhati1,DecimalTake))
                {
                ScrollImgGhati[1].fillAmount = TempGhati1 += BarMove;  
                }


                  if(Math.Round(TempGhati2,DecimalTake) == Math.Round(GlobalGhati2,DecimalTake))
                {
                ScrollImgGhati[2].fillAmount = TempGhati2;              
                TempGhati2 = (float)Math.Round(GlobalGhati2,DecimalTake);                    
                }
                else if (Math.Round(TempGhati2,DecimalTake) > Math.Round(GlobalGhati2,DecimalTake))
                {
                ScrollImgGhati[2].fillAmount = TempGhati2 -= BarMove;  
                }
                else if (Math.Round(TempGhati2,DecimalTake) < Math.Round(GlobalGhati2,DecimalTake))
                {
                ScrollImgGhati[2].fillAmount = TempGhati2 += BarMove;  
                }


                  if(Math.Round(TempGhati3,DecimalTake) == Math.Round(GlobalGhati3,DecimalTake))
                {
                ScrollImgGhati[3].fillAmount = TempGhati3;              
                TempGhati3 = (float)Math.Round(GlobalGhati3,DecimalTake);                    
                }
                else if (Math.Round(TempGhati3,DecimalTake) > Math.Round(GlobalGhati3,DecimalTake))
                {
                ScrollImgGhati[3].fillAmount = TempGhati3 -= BarMove;  
                }
                else if (Math.Round(TempGhati3,DecimalTake) < Math.Round(GlobalGhati3,DecimalTake))
                {
                ScrollImgGhati[3].fillAmount = TempGhati3 += BarMove;  
                }


                  if(Math.Round(TempGhati4,DecimalTake) == Math.Round(GlobalGhati4,DecimalTake))
                {
                ScrollImgGhati[4].fillAmount = TempGhati4;              
                TempGhati4 = (float)Math.Round(GlobalGhati4,DecimalTake);                    
                }
                else if (Math.Round(TempGhati4,DecimalTake) > Math.Round(GlobalGhati4,DecimalTake))
                {
                ScrollImgGhati[4].fillAmount = TempGhati4 -= BarMove;  
                }
                else if (Math.Round(TempGhati4,DecimalTake) < Math.Round(GlobalGhati4,DecimalTake))
                {
                ScrollImgGhati[4].fillAmount = TempGhati4 += BarMove;  
                }


                  if(Math.Round(TempGhati5,DecimalTake) == Math.Round(GlobalGhati5,DecimalTake))
                {
                ScrollImgGhati[5].fillAmount = TempGhati5;              
                TempGhati5 = (float)Math.Round(GlobalGhati5,DecimalTake);                    
                }
                else if (Math.Round(TempGhati5,DecimalTake) > Math.Round(GlobalGhati5,DecimalTake))
                {
                ScrollImgGhati[5].fillAmount = TempGhati5 -= BarMove;  
                }
                else if (Math.Round(TempGhati5,DecimalTake) < Math.Round(GlobalGhati5,DecimalTake))
                {
                ScrollImgGhati[5].fillAmount = TempGhati5 += BarMove;  
                }
        }

    /// <summary>
    /// Selects slot 0. Every handler runs in the same order: sound, sniper button, saved MyGun
    /// index, then clear-all-and-show-one for highlight, name and model, then the instant stat
    /// fills and the Final targets that ScrollerSystem animates toward.
    /// </summary>
    public void BT_Pistol_Click()
    {
        BT_Sound();
          SniperZoomBT.enabled = false;
        PlayerPrefs.SetInt("MyGun", 0);


        foreach (var item in Transparent)
        {
            item.enabled = false;
        }
        Transparent[0].enabled = true;

        foreach (var item in Gun_Name)
        {
            item.enabled = false;
        }
        Gun_Name[0].enabled = true;

        // Turning every model off first leaves only the chosen one active, whatever was shown
        // before.
        foreach (var item in Big_Gun_Model)
        {
            item.SetActive(false);
        }
        Big_Gun_Model[0].SetActive(true);

        Damage.fillAmount = 0.5f;
        Fire_Rate.fillAmount = 0.3f;
        Stability.fillAmount = 0.4f;
        Zoom.fillAmount = 0f;
        Clip.fillAmount = 0.7f;
        Reload.fillAmount = 0.6f;
        Final0 = 50;
        Final1 = 30;
        Final2 = 40;
        Final3 = 0;
        Final4 = 70;
        Final5 = 60;

    }

    public void BT_ShotGun_Click()
    {
        BT_Sound();
         SniperZoomBT.enabled = false;
        PlayerPrefs.SetInt("MyGun", 1);


        foreach (var item in Transparent)
        {
            item.enabled = false;
        }
        Transparent[1].enabled = true;

        foreach (var item in Gun_Name)
        {
            item.enabled = false;
        }
        Gun_Name[1].enabled = true;

        foreach (var item in Big_Gun_Model)
        {
            item.SetActive(false);
        }
        Big_Gun_Model[1].SetActive(true);

        Damage.fillAmount = 0.6f;
        Fire_Rate.fillAmount = 0.4f;
        Stability.fillAmount = 0.3f;
        Zoom.fillAmount = 0f;
        Clip.fillAmount = 0.5f;
        Reload.fillAmount = 0.4f;
        Final0 = 60;
        Final1 = 40;
        Final2 = 30;
        Final3 = 0;
        Final4 = 50;
        Final5 = 40;
    }

    /// <summary>
    /// Saves MyGun 2 but shows slot 4 of Transparent, Gun_Name and Big_Gun_Model, so the saved
    /// index and the array slot differ here. The single machine gun handler does the reverse,
    /// saving 4 and showing slot 2.
    /// </summary>
    public void BT_Ak_47_Click()
    {
        BT_Sound();
         SniperZoomBT.enabled = false;
        PlayerPrefs.SetInt("MyGun", 2);


        foreach (var item in Transparent)
        {
            item.enabled = false;
        }
        Transparent[4].enabled = true;

        foreach (var item in Gun_Name)
        {
            item.enabled = false;
        }
        Gun_Name[4].enabled = true;

        foreach (var item in Big_Gun_Model)
        {
            item.SetActive(false);
        }
        Big_Gun_Model[4].SetActive(true);


        Damage.fillAmount = 0.7f;
        Fire_Rate.fillAmount = 0.6f;
        Stability.fillAmount = 0.4f;
        Zoom.fillAmount = 0f;
        Clip.fillAmount = 0.5f;
        Reload.fillAmount = 0.8f;
        Final0 = 70;
        Final1 = 60;
        Final2 = 40;
        Final3 = 0;
        Final4 = 50;
        Final5 = 80;
    }

    /// <summary>
    /// The only handler that shows SniperZoomBT. Zoom 0.6 here gives ScrollImgGhati[3] a target of
    /// 0.6.
    /// </summary>
    public void BT_Sniper_Click()
    {
        BT_Sound();
         SniperZoomBT.enabled = true;
        PlayerPrefs.SetInt("MyGun", 3);


        foreach (var item in Transparent)
        {
            item.enabled = false;
        }
        Transparent[3].enabled = true;

        foreach (var item in Gun_Name)
        {
            item.enabled = false;
        }
        Gun_Name[3].enabled = true;

        foreach (var item in Big_Gun_Model)
        {
            item.SetActive(false);
        }
        Big_Gun_Model[3].SetActive(true);


        Damage.fillAmount = 0.5f;
        Fire_Rate.fillAmount = 0.3f;
        Stability.fillAmount = 0.3f;
        Zoom.fillAmount = 0.6f;
        Clip.fillAmount = 0.4f;
        Reload.fillAmount = 0.6f;
        Final0 = 50;
        Final1 = 30;
        Final2 = 30;
        Final3 = 60;
        Final4 = 40;
        Final5 = 60;
    }

    public void BT_Single_MachineGun_Click()
    {
        BT_Sound();
         SniperZoomBT.enabled = false;
        PlayerPrefs.SetInt("MyGun", 4);


        foreach (var item in Transparent)
        {
            item.enabled = false;
        }
        Transparent[2].enabled = true;

        foreach (var item in Gun_Name)
        {
            item.enabled = false;
        }
        Gun_Name[2].enabled = true;

        foreach (var item in Big_Gun_Model)
        {
            item.SetActive(false);
        }
        Big_Gun_Model[2].SetActive(true);


        Damage.fillAmount = 0.7f;
        Fire_Rate.fillAmount = 0.5f;
        Stability.fillAmount = 0.4f;
        Zoom.fillAmount = 0f;
        Clip.fillAmount = 0.6f;
        Reload.fillAmount = 0.5f;
        Final0 = 70;
        Final1 = 50;
        Final2 = 40;
        Final3 = 0;
        Final4 = 60;
        Final5 = 50;
    }

    public void BT_FireGun_Click()
    {
        BT_Sound();
         SniperZoomBT.enabled = false;
        PlayerPrefs.SetInt("MyGun", 5);


        foreach (var item in Transparent)
        {
            item.enabled = false;
        }
        Transparent[5].enabled = true;

        foreach (var item in Gun_Name)
        {
            item.enabled = false;
        }
        Gun_Name[5].enabled = true;

        foreach (var item in Big_Gun_Model)
        {
            item.SetActive(false);
        }
        Big_Gun_Model[5].SetActive(true);


        Damage.fillAmount = 0.9f;
        Fire_Rate.fillAmount = 0.5f;
        Stability.fillAmount = 0.7f;
        Zoom.fillAmount = 0.6f;
        Clip.fillAmount = 0.4f;
        Reload.fillAmount = 0.8f;
        Final0 = 90;
        Final1 = 50;
        Final2 = 70;
        Final3 = 60;
        Final4 = 40;
        Final5 = 80;
    }

    public void BT_Double_MachineGun_Click()
    {
        BT_Sound();
         SniperZoomBT.enabled = false;
        PlayerPrefs.SetInt("MyGun", 6);


        foreach (var item in Transparent)
        {
            item.enabled = false;
        }
        Transparent[6].enabled = true;

        foreach (var item in Gun_Name)
        {
            item.enabled = false;
        }
        Gun_Name[6].enabled = true;

        foreach (var item in Big_Gun_Model)
        {
            item.SetActive(false);
        }
        
        
        // This gun turns on two models, slots 6 and 7, and no handler activates slot 7 on its own.
        Big_Gun_Model[6].SetActive(true);
         Big_Gun_Model[7].SetActive(true);



        Damage.fillAmount = 0.8f;
        Fire_Rate.fillAmount = 0.6f;
        Stability.fillAmount = 0.5f;
        Zoom.fillAmount = 0f;
        Clip.fillAmount = 0.7f;
        Reload.fillAmount = 0.4f;
        Final0 = 80;
        Final1 = 60;
        Final2 = 50;
        Final3 = 0;
        Final4 = 70;
        Final5 = 40;
    }

    public void BT_RPG_Click()
    {
        BT_Sound();
         SniperZoomBT.enabled = false;
        PlayerPrefs.SetInt("MyGun", 7);


        foreach (var item in Transparent)
        {
            item.enabled = false;
        }
        Transparent[7].enabled = true;

        foreach (var item in Gun_Name)
        {
            item.enabled = false;
        }
        Gun_Name[7].enabled = true;

        foreach (var item in Big_Gun_Model)
        {
            item.SetActive(false);
        }
        // Uses model slot 8, one past its highlight and name slot, since the double machine gun
        // already takes model slot 7.
        Big_Gun_Model[8].SetActive(true);

        Damage.fillAmount = 0.9f;
        Fire_Rate.fillAmount = 0.3f;
        Stability.fillAmount = 0.4f;
        Zoom.fillAmount = 0f;
        Clip.fillAmount = 0.1f;
        Reload.fillAmount = 0.2f;
        Final0 = 90;
        Final1 = 30;
        Final2 = 40;
        Final3 = 0;
        Final4 = 10;
        Final5 = 20;
    }
    

    

public void BT_Close_Click()
{
}

/// <summary>
/// Looks up the sound object by name on every click, so the scene needs an active GameObject named
/// ForSound that carries a BGSound component; GameObject.Find skips inactive objects.
/// </summary>
public void BT_Sound()
{
                  GameObject s = GameObject.Find("ForSound");

     BGSound ss = s.GetComponent<BGSound>();
    ss.BT_Sound_Effect();
}

}
