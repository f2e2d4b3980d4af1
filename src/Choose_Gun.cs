/*
 * Runs a Unity weapon-shop screen: the player picks one of eight guns, sees its stats, buys ammo
 * or unlocks the gun with coins or diamonds, earns small currency rewards and buys two extra ammo
 * types on a separate canvas. All lasting state is kept in PlayerPrefs keys; the selected gun is
 * stored under "MyGun" as an index 0 to 7. Every buy handler branches on that key, so a select
 * handler must have run first. Each select handler sets stat fills, price labels, lock visuals and
 * the Final targets that ScrollerSystem eases six bars toward every frame, while Update also
 * redraws the energy cells and a countdown text.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

/// <summary>
/// Unity calls Start once and Update every frame. The public BT_ methods take no arguments and
/// return void, the shape a UI Button OnClick can call. Array fields are indexed directly with no
/// bounds checks, so the Inspector must fill each one to at least the sizes the methods use.
/// </summary>
public class Choose_Gun: MonoBehaviour {

    //=================================1================================= 
    public Canvas Smart_Weapon_Canvas;
    /// <summary>
    /// Diamond_Text and Coin_Text mirror the "Diamond" and "Total_Money" keys; every method here
    /// that changes one of those keys rewrites the matching text right after the write.
    /// </summary>
    public Text Diamond_Text;
    public Text Coin_Text;
    /// <summary>
    /// Transparent, Gun_Name and Big_Gun_Model are indexed by gun index 0 to 7 in the select
    /// handlers, with exactly one entry of each enabled at a time, so each needs at least eight
    /// entries.
    /// </summary>
    public RawImage[] Transparent;
    public RawImage[] Gun_Name;
    /// <summary>
    /// Both unlock price labels are filled with string literals in each select handler; those
    /// numbers must stay equal to the thresholds in BT_Diamond_To_Gun_Buy and BT_Money_To_Gun_Buy,
    /// since nothing links them.
    /// </summary>
    public Text Diamond_To_UnLock_Gun_Price;
    public Text Money_To_UnLock_Gun_Price;
    /// <summary>
    /// The six stat images, Damage through Reload, are set instantly to a fraction per gun; the
    /// same numbers times 100 go into Final0 to Final5 in the same order, which drive the animated
    /// ScrollImgGhati bars.
    /// </summary>
    public Image Damage;
    public Image Fire_Rate;
    public Image Stability;
    public Image Zoom;
    public Image Clip;
    public Image Reload;
    /// <summary>
    /// ScrollerSystem uses indexes 0 to 5, so this array needs at least six images, and bar k
    /// follows Finalk: Damage, Fire_Rate, Stability, Zoom, Clip, Reload in that order.
    /// </summary>
    public Image[] ScrollImgGhati;
    /// <summary>
    /// TempGhati holds the value each animated bar currently shows; it moves by BarMove per frame
    /// toward its target.
    /// </summary>
    private float TempGhati0;
    private float TempGhati1;
    private float TempGhati2;
    private float TempGhati3;
    private float TempGhati4;
    private float TempGhati5;
    /// <summary>
    /// GlobalGhati is the target fill fraction, recomputed every frame from Final as a percent
    /// divided by 100.
    /// </summary>
    private float GlobalGhati0;
    private float GlobalGhati1;
    private float GlobalGhati2;
    private float GlobalGhati3;
    private float GlobalGhati4;
    private float GlobalGhati5;
    /// <summary>
    /// Final holds target percents from 0 to 100 and is written only by the gun-select handlers;
    /// with TempGhati also starting at 0, the bars grow from empty after Start selects the pistol.
    /// </summary>
    private float Final0=0;
    private float Final1=0;
    private float Final2=0;
    private float Final3=0;
    private float Final4=0;
    private float Final5=0;
    /// <summary>
    /// Decimal places used when comparing current and target values; with 2, a bar counts as
    /// arrived once both round to the same hundredth.
    /// </summary>
    int   DecimalTake=2;
    /// <summary>
    /// Fill step per frame, not scaled by Time.deltaTime, so the easing speed follows the frame
    /// rate; going from 0 to 0.5 takes about 100 frames.
    /// </summary>
    float BarMove = 0.005f;
    public RawImage[] Big_Gun_Model;
    /// <summary>
    /// Ammo price and amount labels get literals in each select handler, and these must match the
    /// constants in BT_Money_Ammo_Buy_Click and BT_Diamond_Ammo_Buy_Click.
    /// </summary>
    public Text Money_Ammo_Price_Text;
    public Text Bullet_Ammo_Text;
    public Text Diamond_Ammo_Price_Text;
    public Text Diamond_Bullet_Ammo_Text;
    /// <summary>
    /// Purchase_Ammo_Text shows the stored ammo count for the gun currently in "MyGun" and is
    /// rewritten after each ammo purchase.
    /// </summary>
    public Text Purchase_Ammo_Text;
    public RawImage Ammo_Image;
    /// <summary>
    /// Indexed up to 7, but not in gun order: the sniper uses texture 5, the single machine gun 3,
    /// the fire gun 6 and the double machine gun 4, so at least eight textures are needed.
    /// </summary>
    public Texture[] Ammo_Texture_Image;
    /// <summary>
    /// The two buy buttons and the lock image are shared by all guns and toggled as a group: hidden
    /// when the selected gun's PURCHASE key is 1, shown otherwise.
    /// </summary>
    public RawImage BT_Diamond_Gun_Buy;
    public RawImage BT_Money_Gun_Buy;
    /// <summary>
    /// Energy cells; Energy_Bar loops over indexes 0 to 11, so at least twelve entries are
    /// required.
    /// </summary>
    public RawImage[] Health;
    public string time;
    /// <summary>
    /// Time_Text is rewritten on every frame by Update.
    /// </summary>
    public Text Time_Text;
    /// <summary>
    /// Each plus button is made non-interactable for 10 seconds after a click by its reward
    /// coroutine.
    /// </summary>
    public Button Diamond_Plus_Button;
    public Button Money_Plus_Button;
    public RawImage Gun_Lock_Image;
    /// <summary>
    /// Orange indexes this array by the current "Health" value, which is below 12 whenever Start
    /// launches it, so twelve entries cover the values seen then.
    /// </summary>
    public RawImage[] Enery_Orange_Image;
    //=================================1================================= 
    //=================================1=================================

    void Start ()
    {
    // The smart-weapon canvas starts hidden; only BT_Smart_Weapon_Click shows it.
    Smart_Weapon_Canvas.enabled =  false;
     //=================================1=================================
        foreach (RawImage Go in Enery_Orange_Image)
        {
            // All blink images start off; Orange then lights at most one at a time.
            Go.enabled = false;
        }
    // The blink coroutine is started only here, so if Health is 12 or more when the scene loads
    // and later drops, nothing in this class starts it again. An unset key reads as 0, which
    // starts it.
    if(PlayerPrefs.GetInt("Health")< 12 )
             {
        // Started by name so that StopCoroutine("Orange") in Update can stop it; Unity's string
        // form of StopCoroutine only stops coroutines started with the same string.
        StartCoroutine("Orange");
    }
        // Currency texts are read once here; after this, every handler that changes a currency key
        // rewrites its own text.
        Diamond_Text.text = PlayerPrefs.GetInt("Diamond").ToString();
           // Start then calls BT_Pistol_Click, so each scene load resets "MyGun" to 0, shows the
           // pistol's stats and plays the click sound through BT_Sound, which needs the "ForSound"
           // object to exist already.
           Coin_Text.text = PlayerPrefs.GetInt("Total_Money").ToString();
     //=================================1=================================
    BT_Pistol_Click();

}
     //=================================1=================================
    void Update()
    { 
     //=================================1=================================   
    ScrollerSystem();
     //=================================1=================================   
    Energy_Bar();
     //=================================1=================================   
    if(PlayerPrefs.GetInt("PPP")== 1){
    // With "PPP" at 1 the text counts down in minutes and seconds from the stored exit time.
    // Example: 3 min 20 s elapsed gives minutes 3 and seconds 20, so the text is "00:11:40"; at 0
    // s the seconds part reads 60. TimeSpan.Minutes is only the minutes component, so hours
    // elapsed are not counted here.
    DateTime Now = System.DateTime.Now;
    // "ExitTime" must hold a DateTime.ToBinary value written as a decimal string, since FromBinary
    // decodes it; Convert.ToInt64 throws on text that is not an integer, and this line runs on
    // every frame the branch is taken.
    long ExitTime = System.Convert.ToInt64(PlayerPrefs.GetString("ExitTime"));
    System.DateTime OldDate = System.DateTime.FromBinary(ExitTime);
    // Elapsed time is measured against the local clock, so changing the device clock changes the
    // shown countdown.
    System.TimeSpan differance = Now.Subtract(OldDate);
    int minutes = differance.Minutes;
    int seconds = differance.Seconds;
        Time_Text.text = "00:" + (14-minutes) + ":" + (60-seconds);
        }
    else if(PlayerPrefs.GetInt("PPP")== 3){
    DateTime Now = System.DateTime.Now;
    long ExitTime = System.Convert.ToInt64(PlayerPrefs.GetString("ExitTime"));
    System.DateTime OldDate = System.DateTime.FromBinary(ExitTime);
    System.TimeSpan differance = Now.Subtract(OldDate);
        // TotalHours is truncated to whole hours, while Minutes and Seconds are components.
        // Example: 1 h 5 min 10 s elapsed gives "1:54:50", so this branch counts down from just
        // under three hours.
        int hours = (int)differance.TotalHours;
    int minutes = differance.Minutes;
    int seconds = differance.Seconds;
        Time_Text.text = "" + (2-hours) + ":" + (59-minutes) + ":" + (60-seconds);
        }
    else
        {
            // Any "PPP" value other than 1 or 3, including an unset key read as 0, shows a fixed
            // zero time.
            Time_Text.text = "00:00:00";
        }  
    // Checked every frame; once Health reaches 12 the blink coroutine is stopped, and later calls
    // find nothing to stop.
    if(PlayerPrefs.GetInt("Health")>= 12 )
             {
        StopCoroutine("Orange");
    }
}
    /// <summary>
    /// Endless blink loop for the energy cell just past the filled ones: it clears every orange
    /// image, waits 1 s, lights the image at index Health, waits 1 s and turns it off again.
    /// Example: Health 7 lights element 7, the first cell Energy_Bar leaves hidden. It ends only
    /// through StopCoroutine or when the object is destroyed.
    /// </summary>
    private IEnumerator Orange() {
        while(true){
        foreach (RawImage Go in Enery_Orange_Image){
          Go.enabled = false;
        }   
            yield return new WaitForSeconds(1f);
        // Health is read afresh at each step, so if it changes between the two reads a different
        // image is lit than is turned off, and the value must still be a valid index into the
        // array.
        Enery_Orange_Image[PlayerPrefs.GetInt("Health")].enabled = true; 
            yield return new WaitForSeconds(1f);
        Enery_Orange_Image[PlayerPrefs.GetInt("Health")].enabled = false;
}
    }
     //=================================1================================= 
    void ScrollerSystem()
    {
        //=================================1================================= 
        GlobalGhati0 = Final0 / 100;
        // Called every frame from Update. Each target percent becomes a fill fraction, so Final 70
        // gives a target of 0.7, and each bar then takes one of three steps below.
        GlobalGhati1 = Final1 / 100;
        GlobalGhati2 = Final2 / 100;
        GlobalGhati3 = Final3 / 100;
        GlobalGhati4 = Final4 / 100;
        GlobalGhati5 = Final5 / 100;
        //================================= 0 ================================= 
        if (System.Math.Round(TempGhati0, DecimalTake) == System.Math.Round(GlobalGhati0, DecimalTake))
        {
            // Arrived case: both values match at DecimalTake places, so the bar shows the current
            // value and the current value is snapped to the rounded target, clearing drift from
            // repeated 0.005 steps.
            ScrollImgGhati[0].fillAmount = TempGhati0;
            TempGhati0 = (float)System.Math.Round(GlobalGhati0, DecimalTake);
        }
        else if (System.Math.Round(TempGhati0, DecimalTake) > System.Math.Round(GlobalGhati0, DecimalTake))
        {
            // Above target: the compound assignment lowers TempGhati0 by BarMove and hands the new
            // value to fillAmount in one step.
            ScrollImgGhati[0].fillAmount = TempGhati0 -= BarMove;
        }
        else if (System.Math.Round(TempGhati0, DecimalTake) < System.Math.Round(GlobalGhati0, DecimalTake))
        {
            // Below target: step up. Example: from 0.30 toward 0.50 takes about 40 frames of 0.005
            // before both round to 0.50 and the arrived case takes over.
            ScrollImgGhati[0].fillAmount = TempGhati0 += BarMove;
        }
        //================================= 1 ================================= 
        if (System.Math.Round(TempGhati1, DecimalTake) == System.Math.Round(GlobalGhati1, DecimalTake))
        {
            // Bars 1 to 5 repeat bar 0's three-way step exactly, each with its own TempGhati,
            // GlobalGhati and ScrollImgGhati index; a change to the easing must be made in all six
            // blocks.
            ScrollImgGhati[1].fillAmount = TempGhati1;
            TempGhati1 = (float)System.Math.Round(GlobalGhati1, DecimalTake);
        }
        else if (System.Math.Round(TempGhati1, DecimalTake) > System.Math.Round(GlobalGhati1, DecimalTake))
        {
            ScrollImgGhati[1].fillAmount = TempGhati1 -= BarMove;
        }
        else if (System.Math.Round(TempGhati1, DecimalTake) < System.Math.Round(GlobalGhati1, DecimalTake))
        {
            ScrollImgGhati[1].fillAmount = TempGhati1 += BarMove;
        }
        //================================= 2 ================================= 
        if (System.Math.Round(TempGhati2, DecimalTake) == System.Math.Round(GlobalGhati2, DecimalTake))
        {
            ScrollImgGhati[2].fillAmount = TempGhati2;
            TempGhati2 = (float)System.Math.Round(GlobalGhati2, DecimalTake);
        }
        else if (System.Math.Round(TempGhati2, DecimalTake) > System.Math.Round(GlobalGhati2, DecimalTake))
        {
            ScrollImgGhati[2].fillAmount = TempGhati2 -= BarMove;
        }
        else if (System.Math.Round(TempGhati2, DecimalTake) < System.Math.Round(GlobalGhati2, DecimalTake))
        {
            ScrollImgGhati[2].fillAmount = TempGhati2 += BarMove;
        }
        //================================= 3 ================================= 
        if (System.Math.Round(TempGhati3, DecimalTake) == System.Math.Round(GlobalGhati3, DecimalTake))
        {
            // Bar 3 follows Final3, the Zoom percent, which is 0 for every gun except the sniper
            // and the fire gun (60), so switching to any other gun eases it back to empty.
            ScrollImgGhati[3].fillAmount = TempGhati3;
            TempGhati3 = (float)System.Math.Round(GlobalGhati3, DecimalTake);
        }
        else if (System.Math.Round(TempGhati3, DecimalTake) > System.Math.Round(GlobalGhati3, DecimalTake))
        {
            ScrollImgGhati[3].fillAmount = TempGhati3 -= BarMove;
        }
        else if (System.Math.Round(TempGhati3, DecimalTake) < System.Math.Round(GlobalGhati3, DecimalTake))
        {
            ScrollImgGhati[3].fillAmount = TempGhati3 += BarMove;
        }
        //================================= 4 ================================= 
        if (System.Math.Round(TempGhati4, DecimalTake) == System.Math.Round(GlobalGhati4, DecimalTake))
        {
            ScrollImgGhati[4].fillAmount = TempGhati4;
            TempGhati4 = (float)System.Math.Round(GlobalGhati4, DecimalTake);
        }
        else if (System.Math.Round(TempGhati4, DecimalTake) > System.Math.Round(GlobalGhati4, DecimalTake))
        {
            ScrollImgGhati[4].fillAmount = TempGhati4 -= BarMove;
        }
        else if (System.Math.Round(TempGhati4, DecimalTake) < System.Math.Round(GlobalGhati4, DecimalTake))
        {
            ScrollImgGhati[4].fillAmount = TempGhati4 += BarMove;
        }
        //================================= 5 ================================= 
        if (System.Math.Round(TempGhati5, DecimalTake) == System.Math.Round(GlobalGhati5, DecimalTake))
        {
            // Bar 5 follows Final5, the Reload percent.
            ScrollImgGhati[5].fillAmount = TempGhati5;
            TempGhati5 = (float)System.Math.Round(GlobalGhati5, DecimalTake);
        }
        else if (System.Math.Round(TempGhati5, DecimalTake) > System.Math.Round(GlobalGhati5, DecimalTake))
        {
            ScrollImgGhati[5].fillAmount = TempGhati5 -= BarMove;
        }
        else if (System.Math.Round(TempGhati5, DecimalTake) < System.Math.Round(GlobalGhati5, DecimalTake))
        {
            ScrollImgGhati[5].fillAmount = TempGhati5 += BarMove;
        }
        //================================= 1 ================================= 
    }
     //=================================1================================= 
    public void BT_Back_Click(){
            //=================================1================================= 
        BT_Sound();
        // Loads the next scene by name with the legacy Application.LoadLevel; the scene must be in
        // the build list. BT_Sound runs first, and an exception there stops the load.
        Application.LoadLevel("Second Screen");
    }
     //=================================1=================================
    public void BT_Play_Click() {

    }
        //=================================1============================= 
    public void Energy_Bar() {
        // Called every frame from Update. Cells with an index below Health are shown and the rest
        // hidden: Health 5 shows cells 0 to 4 and hides 5 to 11. A value of 12 or more shows all
        // twelve, and 0 or less shows none.
        int Energy = PlayerPrefs.GetInt("Health");
        for (int i = 0; i < 12; i++) {
            if(i< Energy ){
                Health[i].enabled = true;
            }
            else{
                Health[i].enabled = false;
            }
        }
}
     //=================================1================================= 
    public void BT_Pistol_Click() {
                         //=================================1================================= 
        BT_Sound();
        // Storing the index in "MyGun" is what ties later buy clicks to this gun, since every buy
        // handler reads the key back; the pistol is index 0.
        PlayerPrefs.SetInt("MyGun", 0);
        // The pistol uses ammo texture 0.
        Ammo_Image.texture = Ammo_Texture_Image[0];
        // Each visual group is cleared and then only the selected entry is enabled, so exactly one
        // highlight, model and name stays visible.
        foreach (RawImage O in Transparent)
        {
            O.enabled = false;
        }
        Transparent[0].enabled = true;
        foreach (RawImage O in Big_Gun_Model)
        {
            O.enabled = false;
        }
        Big_Gun_Model[0].enabled = true;
        foreach (RawImage O in Gun_Name)
        {
            O.enabled = false;
        }
        Gun_Name[0].enabled = true;
        // Instant stat fills; the Final percents below are these same numbers times 100, and the
        // two blocks must agree for the animated bars to match the stat images.
        Damage.fillAmount = 0.5f;
        Fire_Rate.fillAmount = 0.3f;
        Stability.fillAmount = 0.4f;
        Zoom.fillAmount = 0.0f;
        Clip.fillAmount = 0.7f;
        Reload.fillAmount = 0.6f;


        // Setting Final only moves the targets; ScrollerSystem slides the bars from wherever they
        // are on later frames, which produces the animated change between guns.
        Final0 = 50f;
        Final1 = 30f;
        Final2 = 40f;
        Final3 = 00;
        Final4 = 70f;
        Final5 = 60f;


        // Calling ToString on a string returns the same text. These labels match the pistol
        // branches of both ammo buy handlers: 100 coins or 5 diamonds for 50 rounds.
        Money_Ammo_Price_Text.text = "100".ToString();
        Bullet_Ammo_Text.text = "50".ToString();
        Diamond_Ammo_Price_Text.text = "5".ToString();
        Diamond_Bullet_Ammo_Text.text = "50".ToString();
        // Shows the stored pistol ammo count; an unset key reads as 0.
        Purchase_Ammo_Text.text = PlayerPrefs.GetInt("PISTOL_AMO").ToString();
        // Unlock prices of 40 diamonds or 4000 coins, matching the pistol branches of the two gun
        // buy handlers.
        Diamond_To_UnLock_Gun_Price.text = "40".ToString();
        Money_To_UnLock_Gun_Price.text = "4000".ToString();
        // The shared lock visuals are hidden only when this gun's PURCHASE key equals 1; any other
        // value, including unset, shows both buy buttons and the lock image.
        if (PlayerPrefs.GetInt("PISTOL_PURCHASE") == 1)
        {
            BT_Diamond_Gun_Buy.enabled=false;
            BT_Money_Gun_Buy.enabled=false;
            Gun_Lock_Image.enabled=false;
        }
        else
        {
            BT_Diamond_Gun_Buy.enabled = true;
            BT_Money_Gun_Buy.enabled = true;
            Gun_Lock_Image.enabled = true;
        }
    }
     //=================================1================================= 
    public void BT_ShotGun_Click() {
                              //=================================2================================= 
        BT_Sound();
        // The shotgun is gun index 1 and uses ammo texture 1; the steps follow the pistol handler
        // with its own numbers and keys.
        PlayerPrefs.SetInt("MyGun", 1);
        Ammo_Image.texture = Ammo_Texture_Image[1];
        foreach (RawImage O in Transparent)
        {
            O.enabled = false;
        }
        Transparent[1].enabled = true;
        foreach (RawImage O in Big_Gun_Model)
        {
            O.enabled = false;
        }
        Big_Gun_Model[1].enabled = true;
        foreach (RawImage O in Gun_Name)
        {
            O.enabled = false;
        }
        Gun_Name[1].enabled = true;
        Damage.fillAmount = 0.6f;
        Fire_Rate.fillAmount = 0.4f;
        Stability.fillAmount = 0.3f;
        Zoom.fillAmount = 0.0f;
        Clip.fillAmount = 0.5f;
        Reload.fillAmount = 0.4f;

        Final0 = 60f;
        Final1 = 40f;
        Final2 = 30f;
        Final3 = 00;
        Final4 = 50f;
        Final5 = 40f;

        
        // Shotgun prices: 150 coins or 8 diamonds for 20 rounds, and an unlock for 50 diamonds or
        // 5000 coins.
        Money_Ammo_Price_Text.text = "150".ToString();
        Bullet_Ammo_Text.text = "20".ToString();
        Diamond_Ammo_Price_Text.text = "8".ToString();
        Diamond_Bullet_Ammo_Text.text = "20".ToString();
        Purchase_Ammo_Text.text = PlayerPrefs.GetInt("SHOTGUN_AMO").ToString();
        Diamond_To_UnLock_Gun_Price.text = "50".ToString();
        Money_To_UnLock_Gun_Price.text = "5000".ToString();
        if (PlayerPrefs.GetInt("SHOTGUN_PURCHASE") == 1)
        {
            BT_Diamond_Gun_Buy.enabled = false;
            BT_Money_Gun_Buy.enabled = false;
            Gun_Lock_Image.enabled=false;
        }
        else
        {
            BT_Diamond_Gun_Buy.enabled = true;
            BT_Money_Gun_Buy.enabled = true;
            Gun_Lock_Image.enabled=true;
        }
    }
     //=================================1================================= 
    public void BT_Ak_47_Click() {
                              //=================================3================================= 
        BT_Sound();
        // The AK-47 is gun index 2 with ammo texture 2.
        PlayerPrefs.SetInt("MyGun", 2);
        Ammo_Image.texture = Ammo_Texture_Image[2];
        foreach (RawImage O in Transparent)
        {
            O.enabled = false;
        }
        Transparent[2].enabled = true;
        foreach (RawImage O in Big_Gun_Model)
        {
            O.enabled = false;
        }
        Big_Gun_Model[2].enabled = true;
        foreach (RawImage O in Gun_Name)
        {
            O.enabled = false;
        }
        Gun_Name[2].enabled = true;
        Damage.fillAmount = 0.7f;
        Fire_Rate.fillAmount = 0.6f;
        Stability.fillAmount = 0.4f;
        Zoom.fillAmount = 0.0f;
        Clip.fillAmount = 0.5f;
        Reload.fillAmount = 0.8f;

        Final0 = 70f;
        Final1 = 60f;
        Final2 = 40f;
        Final3 = 00;
        Final4 = 50f;
        Final5 = 80f;


        // AK-47 prices: 500 coins or 15 diamonds for 50 rounds, and an unlock for 80 diamonds or
        // 6000 coins.
        Money_Ammo_Price_Text.text = "500".ToString();
        Bullet_Ammo_Text.text = "50".ToString();
        Diamond_Ammo_Price_Text.text = "15".ToString();
        Diamond_Bullet_Ammo_Text.text = "50".ToString();
        Purchase_Ammo_Text.text = PlayerPrefs.GetInt("AK_47_AMO").ToString();
        Diamond_To_UnLock_Gun_Price.text = "80".ToString();
        Money_To_UnLock_Gun_Price.text = "6000".ToString();
        if (PlayerPrefs.GetInt("AK_47_PURCHASE") == 1)
        {
            BT_Diamond_Gun_Buy.enabled = false;
            BT_Money_Gun_Buy.enabled = false;
            Gun_Lock_Image.enabled=false;
        }
        else
        {
            BT_Diamond_Gun_Buy.enabled = true;
            BT_Money_Gun_Buy.enabled = true;
            Gun_Lock_Image.enabled= true;
        }
    }
     //=================================1================================= 
    public void BT_Sniper_Click() {
           //=================================4================================= 
        BT_Sound();
        // The sniper is gun index 3 but uses ammo texture 5, because the texture array is ordered
        // differently from the gun indexes.
        PlayerPrefs.SetInt("MyGun", 3);
        Ammo_Image.texture = Ammo_Texture_Image[5];
        foreach (RawImage O in Transparent)
        {
            O.enabled = false;
        }
        Transparent[3].enabled = true;
        foreach (RawImage O in Big_Gun_Model)
        {
            O.enabled = false;
        }
        Big_Gun_Model[3].enabled = true;
        foreach (RawImage O in Gun_Name)
        {
            O.enabled = false;
        }
        Gun_Name[3].enabled = true;
        Damage.fillAmount = 0.5f;
        Fire_Rate.fillAmount = 0.3f;
        Stability.fillAmount = 0.3f;
        // Only the sniper and the fire gun get a non-zero Zoom, 0.6.
        Zoom.fillAmount = 0.6f;
        Clip.fillAmount = 0.4f;
        Reload.fillAmount = 0.6f;

        Final0 = 50f;
        Final1 = 30f;
        Final2 = 30f;
        // This 60 is what makes bar 3 rise for the sniper.
        Final3 = 60f;
        Final4 = 40f;
        Final5 = 60f;

        
        // Sniper prices: 500 coins or 20 diamonds for 20 rounds, and an unlock for 65 diamonds or
        // 6500 coins.
        Money_Ammo_Price_Text.text = "500".ToString();
        Bullet_Ammo_Text.text = "20".ToString();
        Diamond_Ammo_Price_Text.text = "20".ToString();
        Diamond_Bullet_Ammo_Text.text = "20".ToString();
        Purchase_Ammo_Text.text = PlayerPrefs.GetInt("SNIPER_AMO").ToString();
        Diamond_To_UnLock_Gun_Price.text = "65".ToString();
        Money_To_UnLock_Gun_Price.text = "6500".ToString();
        if (PlayerPrefs.GetInt("SNIPER_PURCHASE") == 1)
        {
            BT_Diamond_Gun_Buy.enabled = false;
            BT_Money_Gun_Buy.enabled = false;
            Gun_Lock_Image.enabled=false;
        }
        else
        {
            BT_Diamond_Gun_Buy.enabled = true;
            BT_Money_Gun_Buy.enabled = true;
            Gun_Lock_Image.enabled = true;
        }
    }
     //=================================1================================= 
    public void BT_Single_MachineGun_Click() {
                                 //=================================5================================= 
        BT_Sound();
        // The single machine gun is gun index 4 with ammo texture 3.
        PlayerPrefs.SetInt("MyGun", 4);
        Ammo_Image.texture = Ammo_Texture_Image[3];
        foreach (RawImage O in Transparent)
        {
            O.enabled = false;
        }
        Transparent[4].enabled = true;
        foreach (RawImage O in Big_Gun_Model)
        {
            O.enabled = false;
        }
        Big_Gun_Model[4].enabled = true;
        foreach (RawImage O in Gun_Name)
        {
            O.enabled = false;
        }
        Gun_Name[4].enabled = true;
        Damage.fillAmount = 0.7f;
        Fire_Rate.fillAmount = 0.5f;
        Stability.fillAmount = 0.4f;
        Zoom.fillAmount = 0.0f;
        Clip.fillAmount = 0.6f;
        Reload.fillAmount = 0.5f;

        Final0 = 70f;
        Final1 = 50f;
        Final2 = 40f;
        Final3 = 00;
        Final4 = 60f;
        Final5 = 50f;

        // Single machine gun prices: 200 coins or 20 diamonds for 50 rounds, and an unlock for 80
        // diamonds or 7500 coins.
        Money_Ammo_Price_Text.text = "200".ToString();
        Bullet_Ammo_Text.text = "50".ToString();
        Diamond_Ammo_Price_Text.text = "20".ToString();
        Diamond_Bullet_Ammo_Text.text = "50".ToString();
        Purchase_Ammo_Text.text = PlayerPrefs.GetInt("SINGLE_MACHINEGUN_AMO").ToString();
        Diamond_To_UnLock_Gun_Price.text = "80".ToString();
        Money_To_UnLock_Gun_Price.text = "7500".ToString();
        if (PlayerPrefs.GetInt("SINGLE_MACHINEGUN_PURCHASE") == 1)
        {
            BT_Diamond_Gun_Buy.enabled = false;
            BT_Money_Gun_Buy.enabled = false;
            Gun_Lock_Image.enabled=false;
        }
        else
        {
            BT_Diamond_Gun_Buy.enabled = true;
            BT_Money_Gun_Buy.enabled = true;
            Gun_Lock_Image.enabled=true;
        }
    }
     //=================================1================================== 
    public void BT_FireGun_Click() {
               //=================================6================================== 
        BT_Sound();
        // The fire gun is gun index 5 with ammo texture 6.
        PlayerPrefs.SetInt("MyGun", 5);
        Ammo_Image.texture = Ammo_Texture_Image[6];
        foreach (RawImage O in Transparent)
        {
            O.enabled = false;
        }
        Transparent[5].enabled = true;
        foreach (RawImage O in Big_Gun_Model)
        {
            O.enabled = false;
        }
        Big_Gun_Model[5].enabled = true;
        foreach (RawImage O in Gun_Name)
        {
            O.enabled = false;
        }
        Gun_Name[5].enabled = true;
        Damage.fillAmount = 0.9f;
        Fire_Rate.fillAmount = 0.5f;
        Stability.fillAmount = 0.7f;
        Zoom.fillAmount = 0.6f;
        Clip.fillAmount = 0.4f;
        Reload.fillAmount = 0.8f;


        Final0 = 90f;
        Final1 = 50f;
        Final2 = 70f;
        Final3 = 60;
        Final4 = 40f;
        Final5 = 80f;

        // Fire gun prices: 500 coins or 30 diamonds for 2 rounds, and an unlock for 75 diamonds or
        // 7500 coins.
        Money_Ammo_Price_Text.text = "500".ToString();
        Bullet_Ammo_Text.text = "2".ToString();
        Diamond_Ammo_Price_Text.text = "30".ToString();
        Diamond_Bullet_Ammo_Text.text = "2".ToString();
        Purchase_Ammo_Text.text = PlayerPrefs.GetInt("FIREGUN_AMO").ToString();
        Diamond_To_UnLock_Gun_Price.text = "75".ToString();
        Money_To_UnLock_Gun_Price.text = "7500".ToString();
        if (PlayerPrefs.GetInt("FIREGUN_PURCHASE") == 1)
        {
            BT_Diamond_Gun_Buy.enabled = false;
            BT_Money_Gun_Buy.enabled = false;
            Gun_Lock_Image.enabled=false;
        }
        else
        {
            BT_Diamond_Gun_Buy.enabled = true;
            BT_Money_Gun_Buy.enabled = true;
            Gun_Lock_Image.enabled=true;
        }
    }
     //=================================1================================== 
    public void BT_Double_MachineGun_Click() {
            //=================================7================================== 
        BT_Sound();
        // The double machine gun is gun index 6 with ammo texture 4.
        PlayerPrefs.SetInt("MyGun", 6);
        Ammo_Image.texture = Ammo_Texture_Image[4];
        foreach (RawImage O in Transparent)
        {
            O.enabled = false;
        }
        Transparent[6].enabled = true;
        foreach (RawImage O in Big_Gun_Model)
        {
            O.enabled = false;
        }
        Big_Gun_Model[6].enabled = true;
        foreach (RawImage O in Gun_Name)
        {
            O.enabled = false;
        }
        Gun_Name[6].enabled = true;
        Damage.fillAmount = 0.8f;
        Fire_Rate.fillAmount = 0.6f;
        Stability.fillAmount = 0.5f;
        Zoom.fillAmount = 0.0f;
        Clip.fillAmount = 0.7f;
        Reload.fillAmount = 0.4f;

        Final0 = 80f;
        Final1 = 60f;
        Final2 = 50f;
        Final3 = 00;
        Final4 = 70f;
        Final5 = 40f;

        
        // Double machine gun prices: 1000 coins or 25 diamonds for 500 rounds, and an unlock for
        // 90 diamonds or 8500 coins.
        Money_Ammo_Price_Text.text = "1000".ToString();
        Bullet_Ammo_Text.text = "500".ToString();
        Diamond_Ammo_Price_Text.text = "25".ToString();
        Diamond_Bullet_Ammo_Text.text = "500".ToString();
        Purchase_Ammo_Text.text = PlayerPrefs.GetInt("DOUBLE_MACHINEGUN_AMO").ToString();
        Diamond_To_UnLock_Gun_Price.text = "90".ToString();
        Money_To_UnLock_Gun_Price.text = "8500".ToString();
        if (PlayerPrefs.GetInt("DOUBLE_MACHINEGUN_PURCHASE") == 1)
        {
            BT_Diamond_Gun_Buy.enabled = false;
            BT_Money_Gun_Buy.enabled = false;
            Gun_Lock_Image.enabled=false;
        }
        else
        {
            BT_Diamond_Gun_Buy.enabled = true;
            BT_Money_Gun_Buy.enabled = true;
            Gun_Lock_Image.enabled=true;
        }
    }
     //=================================1================================== 
    public void BT_RPG_Click() {
                       //=================================8================================== 
        BT_Sound();
        // The RPG is gun index 7 with ammo texture 7, the highest index any array here uses.
        PlayerPrefs.SetInt("MyGun", 7);
        Ammo_Image.texture = Ammo_Texture_Image[7];
        foreach (RawImage O in Transparent)
        {
            O.enabled = false;
        }
        Transparent[7].enabled = true;
        foreach (RawImage O in Big_Gun_Model)
        {
            O.enabled = false;
        }
        Big_Gun_Model[7].enabled = true;
        foreach (RawImage O in Gun_Name)
        {
            O.enabled = false;
        }
        Gun_Name[7].enabled = true;
        Damage.fillAmount = 0.9f;
        Fire_Rate.fillAmount = 0.3f;
        Stability.fillAmount = 0.4f;
        Zoom.fillAmount = 0.0f;
        Clip.fillAmount = 0.1f;
        Reload.fillAmount = 0.2f;

        Final0 = 90f;
        Final1 = 30f;
        Final2 = 40f;
        Final3 = 00;
        Final4 = 10f;
        Final5 = 20f;

        
        // RPG prices: 1000 coins or 35 diamonds for 2 rounds, and an unlock for 100 diamonds or
        // 10000 coins.
        Money_Ammo_Price_Text.text = "1000".ToString();
        Bullet_Ammo_Text.text = "2".ToString();
        Diamond_Ammo_Price_Text.text = "35".ToString();
        Diamond_Bullet_Ammo_Text.text = "2".ToString();
        Purchase_Ammo_Text.text = PlayerPrefs.GetInt("RPG_AMO").ToString();
        Diamond_To_UnLock_Gun_Price.text = "100".ToString();
        Money_To_UnLock_Gun_Price.text = "10000".ToString();
        if (PlayerPrefs.GetInt("RPG_PURCHASE") == 1)
        {
            BT_Diamond_Gun_Buy.enabled = false;
            BT_Money_Gun_Buy.enabled = false;
            Gun_Lock_Image.enabled=false;
        }
        else
        {
            BT_Diamond_Gun_Buy.enabled = true;
            BT_Money_Gun_Buy.enabled = true;
            Gun_Lock_Image.enabled=true;
        }
            }
    /// <summary>
    /// Spends coins on ammo for the gun in "MyGun". Each branch checks the balance with &gt;=, so
    /// an exact balance is enough; it then subtracts the price, refreshes Coin_Text, adds a fixed
    /// amount to that gun's AMO key and refreshes Purchase_Ammo_Text. Example: 120 coins on the
    /// pistol leave 20 and add 50 rounds. Too few coins, or a "MyGun" outside 0 to 7, changes
    /// nothing, but the click sound still plays.
    /// </summary>
    public void BT_Money_Ammo_Buy_Click(){
            //=================================1========================
        BT_Sound();
        // Each else-if reads "MyGun" again; nothing changes it in between, so at most one branch
        // runs.
        if (PlayerPrefs.GetInt("MyGun") == 0)
        {
            if (PlayerPrefs.GetInt("Total_Money") >= 100)
            {
                // GetInt is called again inside SetInt, so the stored value is the one
                // decremented, and Coin_Text is then read back from the key rather than computed.
                PlayerPrefs.SetInt("Total_Money", (PlayerPrefs.GetInt("Total_Money") - 100));
                Coin_Text.text = PlayerPrefs.GetInt("Total_Money").ToString();
                PlayerPrefs.SetInt("PISTOL_AMO", (PlayerPrefs.GetInt("PISTOL_AMO") + 50));
                Purchase_Ammo_Text.text = PlayerPrefs.GetInt("PISTOL_AMO").ToString();
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 1)
        {
            if (PlayerPrefs.GetInt("Total_Money") >= 150)
            {
                PlayerPrefs.SetInt("Total_Money", (PlayerPrefs.GetInt("Total_Money") - 150));
                Coin_Text.text = PlayerPrefs.GetInt("Total_Money").ToString();
                PlayerPrefs.SetInt("SHOTGUN_AMO", (PlayerPrefs.GetInt("SHOTGUN_AMO") + 20));
                Purchase_Ammo_Text.text = PlayerPrefs.GetInt("SHOTGUN_AMO").ToString();
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 2)
        {
            if (PlayerPrefs.GetInt("Total_Money") >= 500)
            {
                PlayerPrefs.SetInt("Total_Money", (PlayerPrefs.GetInt("Total_Money") - 500));
                Coin_Text.text = PlayerPrefs.GetInt("Total_Money").ToString();
                PlayerPrefs.SetInt("AK_47_AMO", (PlayerPrefs.GetInt("AK_47_AMO") + 50));
                Purchase_Ammo_Text.text = PlayerPrefs.GetInt("AK_47_AMO").ToString();
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 3)
        {
            if (PlayerPrefs.GetInt("Total_Money") >= 500)
            {
                PlayerPrefs.SetInt("Total_Money", (PlayerPrefs.GetInt("Total_Money") - 500));
                Coin_Text.text = PlayerPrefs.GetInt("Total_Money").ToString();
                PlayerPrefs.SetInt("SNIPER_AMO", (PlayerPrefs.GetInt("SNIPER_AMO") + 20));
                Purchase_Ammo_Text.text = PlayerPrefs.GetInt("SNIPER_AMO").ToString();
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 4)
        {
            if (PlayerPrefs.GetInt("Total_Money") >= 200)
            {
                PlayerPrefs.SetInt("Total_Money", (PlayerPrefs.GetInt("Total_Money") - 200));
                Coin_Text.text = PlayerPrefs.GetInt("Total_Money").ToString();
                PlayerPrefs.SetInt("SINGLE_MACHINEGUN_AMO", (PlayerPrefs.GetInt("SINGLE_MACHINEGUN_AMO") + 50));
                Purchase_Ammo_Text.text = PlayerPrefs.GetInt("SINGLE_MACHINEGUN_AMO").ToString();
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 5)
        {
            if (PlayerPrefs.GetInt("Total_Money") >= 500)
            {
                PlayerPrefs.SetInt("Total_Money", (PlayerPrefs.GetInt("Total_Money") - 500));
                Coin_Text.text = PlayerPrefs.GetInt("Total_Money").ToString();
                PlayerPrefs.SetInt("FIREGUN_AMO", (PlayerPrefs.GetInt("FIREGUN_AMO") + 2));
                Purchase_Ammo_Text.text = PlayerPrefs.GetInt("FIREGUN_AMO").ToString();
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 6)
        {
            if (PlayerPrefs.GetInt("Total_Money") >= 1000)
            {
                PlayerPrefs.SetInt("Total_Money", (PlayerPrefs.GetInt("Total_Money") - 1000));
                Coin_Text.text = PlayerPrefs.GetInt("Total_Money").ToString();
                PlayerPrefs.SetInt("DOUBLE_MACHINEGUN_AMO", (PlayerPrefs.GetInt("DOUBLE_MACHINEGUN_AMO") + 500));
                Purchase_Ammo_Text.text = PlayerPrefs.GetInt("DOUBLE_MACHINEGUN_AMO").ToString();
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 7)
        {
            if (PlayerPrefs.GetInt("Total_Money") >= 1000)
            {
                PlayerPrefs.SetInt("Total_Money", (PlayerPrefs.GetInt("Total_Money") - 1000));
                Coin_Text.text = PlayerPrefs.GetInt("Total_Money").ToString();
                PlayerPrefs.SetInt("RPG_AMO", (PlayerPrefs.GetInt("RPG_AMO") + 2));
                Purchase_Ammo_Text.text = PlayerPrefs.GetInt("RPG_AMO").ToString();
            }
        }
    }
    /// <summary>
    /// Follows the coin version but spends "Diamond" at the diamond prices; the rounds added per
    /// gun are the same as in the coin version, so 5 diamonds give the pistol 50 rounds, as 100
    /// coins do.
    /// </summary>
    public void BT_Diamond_Ammo_Buy_Click()
    {
            //=================================1===========================
        BT_Sound();
        if (PlayerPrefs.GetInt("MyGun") == 0)
        {
            // The check uses >=, so exactly 5 diamonds is enough and leaves 0.
            if (PlayerPrefs.GetInt("Diamond") >= 5)
            {
                PlayerPrefs.SetInt("Diamond", (PlayerPrefs.GetInt("Diamond") - 5));
                Diamond_Text.text = PlayerPrefs.GetInt("Diamond").ToString();

                PlayerPrefs.SetInt("PISTOL_AMO", (PlayerPrefs.GetInt("PISTOL_AMO") + 50));
                Purchase_Ammo_Text.text = PlayerPrefs.GetInt("PISTOL_AMO").ToString();
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 1)
        {
            if (PlayerPrefs.GetInt("Diamond") >= 8)
            {
                PlayerPrefs.SetInt("Diamond", (PlayerPrefs.GetInt("Diamond") - 8));
                Diamond_Text.text = PlayerPrefs.GetInt("Diamond").ToString();
                PlayerPrefs.SetInt("SHOTGUN_AMO", (PlayerPrefs.GetInt("SHOTGUN_AMO") + 20));
                Purchase_Ammo_Text.text = PlayerPrefs.GetInt("SHOTGUN_AMO").ToString();
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 2)
        {
            if (PlayerPrefs.GetInt("Diamond") >= 15)
            {
                PlayerPrefs.SetInt("Diamond", (PlayerPrefs.GetInt("Diamond") - 15));
                Diamond_Text.text = PlayerPrefs.GetInt("Diamond").ToString();
                PlayerPrefs.SetInt("AK_47_AMO", (PlayerPrefs.GetInt("AK_47_AMO") + 50));
                Purchase_Ammo_Text.text = PlayerPrefs.GetInt("AK_47_AMO").ToString();
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 3)
        {
            if (PlayerPrefs.GetInt("Diamond") >= 20)
            {
                PlayerPrefs.SetInt("Diamond", (PlayerPrefs.GetInt("Diamond") - 20));
                Diamond_Text.text = PlayerPrefs.GetInt("Diamond").ToString();
                PlayerPrefs.SetInt("SNIPER_AMO", (PlayerPrefs.GetInt("SNIPER_AMO") + 20));
                Purchase_Ammo_Text.text = PlayerPrefs.GetInt("SNIPER_AMO").ToString();
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 4)
        {
            if (PlayerPrefs.GetInt("Diamond") >= 20)
            {
                PlayerPrefs.SetInt("Diamond", (PlayerPrefs.GetInt("Diamond") - 20));
                Diamond_Text.text = PlayerPrefs.GetInt("Diamond").ToString();
                PlayerPrefs.SetInt("SINGLE_MACHINEGUN_AMO", (PlayerPrefs.GetInt("SINGLE_MACHINEGUN_AMO") + 50));
                Purchase_Ammo_Text.text = PlayerPrefs.GetInt("SINGLE_MACHINEGUN_AMO").ToString();
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 5)
        {
            if (PlayerPrefs.GetInt("Diamond") >= 30)
            {
                PlayerPrefs.SetInt("Diamond", (PlayerPrefs.GetInt("Diamond") - 30));
                Diamond_Text.text = PlayerPrefs.GetInt("Diamond").ToString();
                PlayerPrefs.SetInt("FIREGUN_AMO", (PlayerPrefs.GetInt("FIREGUN_AMO") + 2));
                Purchase_Ammo_Text.text = PlayerPrefs.GetInt("FIREGUN_AMO").ToString();
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 6)
        {
            if (PlayerPrefs.GetInt("Diamond") >= 25)
            {
                PlayerPrefs.SetInt("Diamond", (PlayerPrefs.GetInt("Diamond") - 25));
                Diamond_Text.text = PlayerPrefs.GetInt("Diamond").ToString();
                PlayerPrefs.SetInt("DOUBLE_MACHINEGUN_AMO", (PlayerPrefs.GetInt("DOUBLE_MACHINEGUN_AMO") + 500));
                Purchase_Ammo_Text.text = PlayerPrefs.GetInt("DOUBLE_MACHINEGUN_AMO").ToString();
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 7)
        {
            if (PlayerPrefs.GetInt("Diamond") >= 35)
            {
                PlayerPrefs.SetInt("Diamond", (PlayerPrefs.GetInt("Diamond") - 35));
                Diamond_Text.text = PlayerPrefs.GetInt("Diamond").ToString();
                PlayerPrefs.SetInt("RPG_AMO", (PlayerPrefs.GetInt("RPG_AMO") + 2));
                Purchase_Ammo_Text.text = PlayerPrefs.GetInt("RPG_AMO").ToString();
            }
        }
    }
    /// <summary>
    /// Unlocks the selected gun for coins. On enough balance it deducts the price, sets that gun's
    /// PURCHASE key to 1 and hides both buy buttons and the lock image right away, the same state a
    /// select handler shows for an owned gun. Example: 4500 coins buying the pistol for 4000 leave
    /// 500 and set "PISTOL_PURCHASE" to 1.
    /// </summary>
    public void BT_Money_To_Gun_Buy()
    {
            //=================================1===========================
        BT_Sound();
        if (PlayerPrefs.GetInt("MyGun") == 0)
        {
            if (PlayerPrefs.GetInt("Total_Money") >= 4000)
            {
                PlayerPrefs.SetInt("Total_Money", (PlayerPrefs.GetInt("Total_Money") - 4000));
                Coin_Text.text = PlayerPrefs.GetInt("Total_Money").ToString();
                // This flag is what the select handlers check later to keep the lock hidden for
                // this gun.
                PlayerPrefs.SetInt("PISTOL_PURCHASE", 1);
                BT_Diamond_Gun_Buy.enabled = false;
                BT_Money_Gun_Buy.enabled = false;
                Gun_Lock_Image.enabled = false;
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 1)
        {
            if (PlayerPrefs.GetInt("Total_Money") >= 5000)
            {
                PlayerPrefs.SetInt("Total_Money", (PlayerPrefs.GetInt("Total_Money") - 5000));
                Coin_Text.text = PlayerPrefs.GetInt("Total_Money").ToString();
                PlayerPrefs.SetInt("SHOTGUN_PURCHASE", 1);
                BT_Diamond_Gun_Buy.enabled = false;
                BT_Money_Gun_Buy.enabled = false;
                Gun_Lock_Image.enabled = false;
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 2)
        {
            if (PlayerPrefs.GetInt("Total_Money") >= 6000)
            {
                PlayerPrefs.SetInt("Total_Money", (PlayerPrefs.GetInt("Total_Money") - 6000));
                Coin_Text.text = PlayerPrefs.GetInt("Total_Money").ToString();
                PlayerPrefs.SetInt("AK_47_PURCHASE", 1);
                BT_Diamond_Gun_Buy.enabled = false;
                BT_Money_Gun_Buy.enabled = false;
                Gun_Lock_Image.enabled = false;
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 3)
        {
            if (PlayerPrefs.GetInt("Total_Money") >= 6500)
            {
                PlayerPrefs.SetInt("Total_Money", (PlayerPrefs.GetInt("Total_Money") - 6500));
                Coin_Text.text = PlayerPrefs.GetInt("Total_Money").ToString();
                PlayerPrefs.SetInt("SNIPER_PURCHASE", 1);
                BT_Diamond_Gun_Buy.enabled = false;
                BT_Money_Gun_Buy.enabled = false;
                Gun_Lock_Image.enabled = false;
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 4)
        {
            if (PlayerPrefs.GetInt("Total_Money") >= 7500)
            {
                PlayerPrefs.SetInt("Total_Money", (PlayerPrefs.GetInt("Total_Money") - 7500));
                Coin_Text.text = PlayerPrefs.GetInt("Total_Money").ToString();
                PlayerPrefs.SetInt("SINGLE_MACHINEGUN_PURCHASE", 1);
                BT_Diamond_Gun_Buy.enabled = false;
                BT_Money_Gun_Buy.enabled = false;
                Gun_Lock_Image.enabled = false;
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 5)
        {
            if (PlayerPrefs.GetInt("Total_Money") >= 7500)
            {
                PlayerPrefs.SetInt("Total_Money", (PlayerPrefs.GetInt("Total_Money") - 7500));
                Coin_Text.text = PlayerPrefs.GetInt("Total_Money").ToString();
                PlayerPrefs.SetInt("FIREGUN_PURCHASE", 1);
                BT_Diamond_Gun_Buy.enabled = false;
                BT_Money_Gun_Buy.enabled = false;
                Gun_Lock_Image.enabled = false;
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 6)
        {
            if (PlayerPrefs.GetInt("Total_Money") >= 8500)
            {
                PlayerPrefs.SetInt("Total_Money", (PlayerPrefs.GetInt("Total_Money") - 8500));
                Coin_Text.text = PlayerPrefs.GetInt("Total_Money").ToString();
                PlayerPrefs.SetInt("DOUBLE_MACHINEGUN_PURCHASE", 1);
                BT_Diamond_Gun_Buy.enabled = false;
                BT_Money_Gun_Buy.enabled = false;
                Gun_Lock_Image.enabled = false;
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 7)
        {
            if (PlayerPrefs.GetInt("Total_Money") >= 10000)
            {
                PlayerPrefs.SetInt("Total_Money", (PlayerPrefs.GetInt("Total_Money") - 10000));
                Coin_Text.text = PlayerPrefs.GetInt("Total_Money").ToString();
                PlayerPrefs.SetInt("RPG_PURCHASE", 1);
                BT_Diamond_Gun_Buy.enabled = false;
                BT_Money_Gun_Buy.enabled = false;
                Gun_Lock_Image.enabled = false;
            }
        }
    }
    /// <summary>
    /// Diamond version of the unlock, with the same branching and the same visual change. Example:
    /// the AK-47 needs at least 80 diamonds, so 80 leaves 0 and sets "AK_47_PURCHASE" to 1.
    /// </summary>
    public void BT_Diamond_To_Gun_Buy()
    {
            //=================================1===========================
        BT_Sound();
        if (PlayerPrefs.GetInt("MyGun") == 0)
        {
            if (PlayerPrefs.GetInt("Diamond") >= 40)
            {
                PlayerPrefs.SetInt("Diamond", (PlayerPrefs.GetInt("Diamond") - 40));
                Diamond_Text.text = PlayerPrefs.GetInt("Diamond").ToString();
                PlayerPrefs.SetInt("PISTOL_PURCHASE", 1);
                BT_Diamond_Gun_Buy.enabled = false;
                BT_Money_Gun_Buy.enabled = false;
                Gun_Lock_Image.enabled = false;
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 1)
        {
            if (PlayerPrefs.GetInt("Diamond") >= 50)
            {
                PlayerPrefs.SetInt("Diamond", (PlayerPrefs.GetInt("Diamond") - 50));
                Diamond_Text.text = PlayerPrefs.GetInt("Diamond").ToString();
                PlayerPrefs.SetInt("SHOTGUN_PURCHASE", 1);
                BT_Diamond_Gun_Buy.enabled = false;
                BT_Money_Gun_Buy.enabled = false;
                Gun_Lock_Image.enabled = false;
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 2)
        {
            if (PlayerPrefs.GetInt("Diamond") >= 80)
            {
                PlayerPrefs.SetInt("Diamond", (PlayerPrefs.GetInt("Diamond") - 80));
                Diamond_Text.text = PlayerPrefs.GetInt("Diamond").ToString();
                PlayerPrefs.SetInt("AK_47_PURCHASE", 1);
                BT_Diamond_Gun_Buy.enabled = false;
                BT_Money_Gun_Buy.enabled = false;
                Gun_Lock_Image.enabled = false;
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 3)
        {
            if (PlayerPrefs.GetInt("Diamond") >= 65)
            {
                PlayerPrefs.SetInt("Diamond", (PlayerPrefs.GetInt("Diamond") - 65));
                Diamond_Text.text = PlayerPrefs.GetInt("Diamond").ToString();
                PlayerPrefs.SetInt("SNIPER_PURCHASE", 1);
                BT_Diamond_Gun_Buy.enabled = false;
                BT_Money_Gun_Buy.enabled = false;
                Gun_Lock_Image.enabled = false;
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 4)
        {
            if (PlayerPrefs.GetInt("Diamond") >= 80)
            {
                PlayerPrefs.SetInt("Diamond", (PlayerPrefs.GetInt("Diamond") - 80));
                Diamond_Text.text = PlayerPrefs.GetInt("Diamond").ToString();
                PlayerPrefs.SetInt("SINGLE_MACHINEGUN_PURCHASE", 1);
                BT_Diamond_Gun_Buy.enabled = false;
                BT_Money_Gun_Buy.enabled = false;
                Gun_Lock_Image.enabled = false;
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 5)
        {
            if (PlayerPrefs.GetInt("Diamond") >= 75)
            {
                PlayerPrefs.SetInt("Diamond", (PlayerPrefs.GetInt("Diamond") - 75));
                Diamond_Text.text = PlayerPrefs.GetInt("Diamond").ToString();
                PlayerPrefs.SetInt("FIREGUN_PURCHASE", 1);
                BT_Diamond_Gun_Buy.enabled = false;
                BT_Money_Gun_Buy.enabled = false;
                Gun_Lock_Image.enabled = false;
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 6)
        {
            if (PlayerPrefs.GetInt("Diamond") >= 90)
            {
                PlayerPrefs.SetInt("Diamond", (PlayerPrefs.GetInt("Diamond") - 90));
                Diamond_Text.text = PlayerPrefs.GetInt("Diamond").ToString();
                PlayerPrefs.SetInt("DOUBLE_MACHINEGUN_PURCHASE", 1);
                BT_Diamond_Gun_Buy.enabled = false;
                BT_Money_Gun_Buy.enabled = false;
                Gun_Lock_Image.enabled = false;
            }
        }
        else if (PlayerPrefs.GetInt("MyGun") == 7)
        {
            if (PlayerPrefs.GetInt("Diamond") >= 100)
            {
                PlayerPrefs.SetInt("Diamond", (PlayerPrefs.GetInt("Diamond") - 100));
                Diamond_Text.text = PlayerPrefs.GetInt("Diamond").ToString();
                PlayerPrefs.SetInt("RPG_PURCHASE", 1);
                BT_Diamond_Gun_Buy.enabled = false;
                BT_Money_Gun_Buy.enabled = false;
                Gun_Lock_Image.enabled = false;
            }
        }
    }
    /// <summary>
    /// StartCoroutine runs the coroutine up to its first yield right away, so the button is
    /// disabled before this call returns.
    /// </summary>
    public void BT_Diamond_Plus_Click() {
           //=================================1===========================
        StartCoroutine("Diamond_Plus");
    }
    /// <summary>
    /// Grants one diamond after a successful web request. The button is made non-interactable
    /// first, and a separate coroutine enables it again 10 seconds later whether or not the request
    /// has succeeded.
    /// </summary>
    IEnumerator Diamond_Plus() {
        Diamond_Plus_Button.interactable = false;
        StartCoroutine("BT_Diamond_True");
        // A zero-second wait yields once before the request is created.
        yield return new WaitForSeconds(0f);
        // Legacy WWW request to a fixed address; only whether it fails matters, and the response
        // body is never read.
        WWW www = new WWW("http://google.com");
        yield return www;
        // A null error means the request finished without failure; only then is the reward stored
        // and shown.
        if (www.error == null)
        {
            PlayerPrefs.SetInt("Diamond", PlayerPrefs.GetInt("Diamond") + 1);
            Diamond_Text.text = PlayerPrefs.GetInt("Diamond").ToString();
        }
    }
    /// <summary>
    /// Restores the button after 10 seconds, running on its own alongside the request.
    /// </summary>
    IEnumerator BT_Diamond_True()
    {
        yield return new WaitForSeconds(10f);
        // If the request is still pending at this point, a new click can start a second reward
        // coroutine while the first one waits.
        Diamond_Plus_Button.interactable = true;
    }
            //=================================1===========================
    public void BT_Money_Plus_Click()
    {
            //=================================1===========================
        StartCoroutine("Money_Plus");
    }
    /// <summary>
    /// Same flow as Diamond_Plus, but a successful request adds 10 to "Total_Money".
    /// </summary>
    IEnumerator Money_Plus()
    {
        Money_Plus_Button.interactable = false;
        StartCoroutine("BT_Money_True");
        yield return new WaitForSeconds(0f);
        WWW www = new WWW("http://google.com");
        yield return www;
        if (www.error == null)
        {
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + 10);
            Coin_Text.text = PlayerPrefs.GetInt("Total_Money").ToString();
        }
    }
    /// <summary>
    /// Enables the coin button again after 10 seconds, whatever the request's result.
    /// </summary>
    IEnumerator BT_Money_True()
    {
        yield return new WaitForSeconds(10f);
        Money_Plus_Button.interactable = true;
    }
            //=================================1===========================
    public Text Missile_Ammo_Parchase_Text;
    /// <summary>
    /// Counters for the two smart-weapon ammo keys, set when the canvas opens and after each
    /// purchase.
    /// </summary>
    public Text AirStrick_Ammo_Parchase_Text;
    /// <summary>
    /// Missile for coins: the check is strictly greater than 700, so exactly 700 is refused and 701
    /// leaves 1; it adds one to "MISSILE_AMO". None of the four smart-weapon purchases call
    /// BT_Sound.
    /// </summary>
    public void Money_To_Missile_Ammo_Parchase()
    {
        if (PlayerPrefs.GetInt("Total_Money") > 700)
        {
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") - 700);
            Coin_Text.text = PlayerPrefs.GetInt("Total_Money").ToString();
            PlayerPrefs.SetInt("MISSILE_AMO", PlayerPrefs.GetInt("MISSILE_AMO") + 1);
            Missile_Ammo_Parchase_Text.text = PlayerPrefs.GetInt("MISSILE_AMO").ToString();
        }
    }
    /// <summary>
    /// Missile for diamonds: it needs more than 1, meaning at least 2, spends one and adds one
    /// missile.
    /// </summary>
    public void Diamond_To_Missile_Ammo_Parchase()
    {
        if (PlayerPrefs.GetInt("Diamond") > 1)
        {
            PlayerPrefs.SetInt("Diamond", PlayerPrefs.GetInt("Diamond") - 1);
            Diamond_Text.text = PlayerPrefs.GetInt("Diamond").ToString();
            PlayerPrefs.SetInt("MISSILE_AMO", PlayerPrefs.GetInt("MISSILE_AMO") + 1);
            Missile_Ammo_Parchase_Text.text = PlayerPrefs.GetInt("MISSILE_AMO").ToString();
        }
    }
    /// <summary>
    /// Air strike for coins: it needs more than 1000, spends 1000 and adds 10 to "AIRSTRICK_AMO";
    /// 1500 coins leave 500.
    /// </summary>
    public void Money_To_AirStrick_Ammo_Parchase()
    {
        if (PlayerPrefs.GetInt("Total_Money") > 1000)
        {
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") - 1000);
            Coin_Text.text = PlayerPrefs.GetInt("Total_Money").ToString();
            PlayerPrefs.SetInt("AIRSTRICK_AMO", PlayerPrefs.GetInt("AIRSTRICK_AMO") + 10);
            AirStrick_Ammo_Parchase_Text.text = PlayerPrefs.GetInt("AIRSTRICK_AMO").ToString();
        }
    }
    /// <summary>
    /// Air strike for diamonds: it needs at least 2, spends one and adds 10 to "AIRSTRICK_AMO".
    /// </summary>
    public void Diamond_To_AirStrick_Ammo_Parchase()
    {
        if (PlayerPrefs.GetInt("Diamond") > 1)
        {
            PlayerPrefs.SetInt("Diamond", PlayerPrefs.GetInt("Diamond") - 1);
            Diamond_Text.text = PlayerPrefs.GetInt("Diamond").ToString();
            PlayerPrefs.SetInt("AIRSTRICK_AMO", PlayerPrefs.GetInt("AIRSTRICK_AMO") + 10);
            AirStrick_Ammo_Parchase_Text.text = PlayerPrefs.GetInt("AIRSTRICK_AMO").ToString();
        }
    }
    /// <summary>
    /// Shows the canvas and rewrites both counters from their keys, so each opening shows the
    /// stored values.
    /// </summary>
    public void BT_Smart_Weapon_Click()
    {
        Smart_Weapon_Canvas.enabled = true;
        Missile_Ammo_Parchase_Text.text = PlayerPrefs.GetInt("MISSILE_AMO").ToString();
        AirStrick_Ammo_Parchase_Text.text = PlayerPrefs.GetInt("AIRSTRICK_AMO").ToString();
    }
    /// <summary>
    /// Only hides the canvas; counters and stored keys stay as they are.
    /// </summary>
    public void BT_Close_Click()
    {
        Smart_Weapon_Canvas.enabled = false;
    }
    /// <summary>
    /// Looks up the object named "ForSound" on every call. GameObject.Find returns only active
    /// objects and gives null otherwise, so without it the next line throws and the calling handler
    /// stops before doing any of its own work.
    /// </summary>
    public void BT_Sound()
    {
        GameObject Go = GameObject.Find("ForSound");
        // The found object must carry a BGSound component, or GetComponent returns null and the
        // call below throws.
        BGSound bGSound = Go.GetComponent<BGSound>();
        bGSound.BT_Sound_Effect();
    }
}
