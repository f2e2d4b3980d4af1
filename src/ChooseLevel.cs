/*
 * Drives a level-select screen. On start it seeds progress in PlayerPrefs on first run, hides the
 * lock images and fills in star images for every unlocked level, then waits for UI button
 * callbacks. Progress is shared through PlayerPrefs keys: "unlockLevel" counts unlocked levels,
 * "StarScore"+n holds the stars earned on level n, "GRAND_LEVEL" records the chosen level and
 * "Total_Money" holds the coin total. Level buttons store their number and load the next scene
 * only when that level is unlocked. The other buttons play a click sound, switch between two
 * animated panels, open other scenes or grant coins.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
public class ChooseLevel : MonoBehaviour {

	/// <summary>
	/// Lock overlays ordered by level, so index i covers level i+1. It needs at least as many
	/// entries as the highest unlockLevel value.
	/// </summary>
	public RawImage[] locks;
	/// <summary>
	/// One star container per level, in the same order as locks. Its child RawImages receive starT,
	/// one for each star earned.
	/// </summary>
	public Transform[] StarsC;
	public List<Transform> StarPoints;
	/// <summary>
	/// Scratch buffer that setStars overwrites for each container.
	/// </summary>
	private Transform[] Star_objs;
	public Texture starT;
	public Animation panel1;
	public Animation panel2;
	
	public Button right;
	public Button left;
	public Button FreeBT;
	public Text totalmoney;
	
	// Use this for initialization
	void Start () 
	{
		left.enabled = false; 

		// GetInt returns 0 for a missing key, so a fresh install unlocks level 1 and writes 100
		// under the marker key, which keeps this seeding from running again.
		if (PlayerPrefs.GetInt("123456") == 0) {
			PlayerPrefs.SetInt ("unlockLevel",1);
			PlayerPrefs.SetInt ("123456",100);			
			}
		
		// Both methods read unlockLevel, so they must run after the seeding above.
		setLockTexture();
		setStars();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void setLockTexture()
	{
		// With unlockLevel 3, locks[0], locks[1] and locks[2] are hidden, freeing levels 1 to 3.
		// This requires locks.Length to be at least unlockLevel.
		int LockNo = PlayerPrefs.GetInt("unlockLevel");
		for (int i=0;  i< LockNo; i++)
		{
			locks[i].enabled=false;	
		}
	}
	void setStars()
	{
		int No_stars = PlayerPrefs.GetInt("unlockLevel");
		for (int i=0;  i< No_stars; i++)
		{   
			// GetComponentsInChildren returns StarsC[i] itself as its first element, so
			// StarPoints[0] is the container and the star images start at index 1.
			Star_objs = StarsC[i].GetComponentsInChildren<Transform>();
			StarPoints= new List<Transform>();
			
			foreach (Transform s in Star_objs)
			{
				// This compares against this component's own transform, not against the container
				// being scanned.
				if (s != transform) 
				{
				Star_objs = StarsC[i].GetComponentsInChildren<Transform>();
				StarPoints.Add(s);
				}
			}	
			
			// Example: StarScore2 = 2 paints StarPoints[1] and StarPoints[2] of the second
			// container. The score must not exceed the number of star children.
			int temp = PlayerPrefs.GetInt("StarScore"+(i+1));
			for (int j=0;  j< temp; j++)
			{
				StarPoints[j+1].gameObject.GetComponent<RawImage>().texture = starT;
				
			}
		}
	}
	public void FindSoundObj()
	{
		// The object is looked up by name on every call. The loaded scene needs an object named
		// ForSound that carries a BGSound.
		GameObject Forsound = GameObject.Find ("ForSound");
		BGSound tempBGsound = Forsound.GetComponent<BGSound> ();
		tempBGsound.BT_Sound_Effect ();
	}
	public void ShopBT()
	{
		FindSoundObj ();
		Application.LoadLevel ("Weapon");
	}
	
	public void BackBT(){
		FindSoundObj ();
		Application.LoadLevel ("AmmoChoose");
	}
	
	public void Level_1()
	{
		// Level 1 is never gated, so it skips both the unlock check and the click sound and loads
		// its scene directly.
		PlayerPrefs.SetInt ("GRAND_LEVEL",1);
		
		Application.LoadLevel ("Agent9");
		
	}
	
	public void Level_2()
	{
		FindSoundObj ();
		// GRAND_LEVEL is written before the check, so pressing a locked level still stores its
		// number while the scene stays put. Levels 3 to 30 repeat this pattern.
		PlayerPrefs.SetInt ("GRAND_LEVEL",2);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		
		// Example: with unlockLevel 1, this test fails and the button only plays its sound.
		if (Lockno >= 2) {
			
			Application.LoadLevel ("Loading");
		
		}
	}
	
	public void Level_3()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",3);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		if (Lockno >= 3) 
		{
			
			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_4()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",4);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		if (Lockno >= 4) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_5()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",5);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		if (Lockno >= 5) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_6()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",6);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		if (Lockno >= 6) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_7()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",7);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		if (Lockno >= 7) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_8()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",8);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		if (Lockno >= 8) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_9()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",9);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		if (Lockno >= 9) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_10()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",10);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		
		if (Lockno >= 10) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_11()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",11);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		if (Lockno >= 11) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_12()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",12);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		if (Lockno >= 12) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_13()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",13);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");

		if (Lockno >= 13) 
		{
			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_14()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",14);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		if (Lockno >= 14) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_15()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",15);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		
		if (Lockno >= 15) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_16()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",16);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");

		if (Lockno >= 16) 
		{
			
			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_17()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",17);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		if (Lockno >= 17) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_18()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",18);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		if (Lockno >= 18) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_19()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",19);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		if (Lockno >= 19) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_20()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",20);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		

		
		if (Lockno >= 20) 
		{
			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_21()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",21);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		
		
		if (Lockno >= 21) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_22()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",22);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");

		if (Lockno >= 22) 
		{
			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_23()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",23);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		if (Lockno >= 23) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_24()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",24);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		if (Lockno >= 24) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_25()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",25);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		

		
		if (Lockno >= 25) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_26()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",26);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		if (Lockno >= 26) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_27()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",27);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		if (Lockno >= 27) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_28()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",28);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");


		
		if (Lockno >= 28) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	public void Level_29()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",29);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		if (Lockno >= 29) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	/// <summary>
	/// This is the last level button, and it opens only once unlockLevel reaches 30.
	/// </summary>
	public void Level_30()
	{
		FindSoundObj ();
		PlayerPrefs.SetInt ("GRAND_LEVEL",30);
		int Lockno = PlayerPrefs.GetInt("unlockLevel");
		

		
		if (Lockno >= 30) 
		{

			Application.LoadLevel("Loading");
		}
	}
	
	
	//Free Coin Button...........
	public void FreeCoinsBT()
	{
		FindSoundObj ();
		// The coroutine is started by name and only toggles the button. The coins are added right
		// away on each press.
		this.StartCoroutine("EnableFreecoinsBT");

		// Each press adds 25 to the stored total.
		PlayerPrefs.SetInt ("Total_Money",PlayerPrefs.GetInt("Total_Money") + 25);
		
	}
	
	IEnumerator EnableFreecoinsBT()
	{
		// The button stays non-interactable for 8 seconds of scaled game time and then becomes
		// clickable again.
		FreeBT.GetComponent<Button>().interactable = false;
		yield return new WaitForSeconds(8);
		FreeBT.GetComponent<Button>().interactable = true;
		
		
	}
	
	IEnumerator checkInternetConnectionFreeApp() {
    
		WWW www = new WWW("http://google.com");
		yield return www;
		{
			if (www.error == null) {
				
			} 
		}
	}
	
	
	public void MoreGames()
	{
		FindSoundObj ();
		// Hands the store page to the platform's URL handler and leaves the game running.
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=DALNEMEX+GAMES");
	}
	
	
	public void RightBT()
	{
		FindSoundObj ();
		// Both named clips must exist on the assigned Animation components, or Play finds nothing
		// to run.
		panel1.Play ("P_1Close");
		panel2.Play ("P_2Open");
		// Only the Button components are toggled. Together with Start disabling left, each swap
		// keeps exactly one arrow clickable.
		right.enabled = false;
		left.enabled = true;
	}
	
	public void LeftBT()
	{
		FindSoundObj ();
		// Mirrors RightBT, bringing panel 1 back and restoring the starting arrow state.
		panel1.Play ("P_1Open");
		panel2.Play ("P_2Close");
		right.enabled = true;
		left.enabled = false;
	}
}
