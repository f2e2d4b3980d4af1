/*
 * Drives a projectile that damages citizens, police and characters tagged Mafia on contact. Start
 * hides the health canvas of every tagged character. OnTriggerEnter finds the hit character's
 * fight component by path, shows its canvas, plays a hit sound and applies damage, then may drop
 * money or schedule the character's removal. Coroutines on the victim's component hide the canvas
 * again after five seconds and, for citizens, switch to running for twenty seconds. The projectile
 * removes itself when it strikes road or building, or about four seconds after its first frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TerroristBulletDestroy : MonoBehaviour {
	/// <summary>
	/// Each hit overwrites these name and object fields, and the coroutines read them back. A later
	/// hit by the same projectile therefore changes what an earlier coroutine refers to.
	/// </summary>
	private string girlcitizenName;
	private string herocitizenName;
	private string policename;
	private string Mafianame;
	private string girlcitizencanvas;
	private string herocitizencanvas;
	private string policecanvas;
	private string MafiaCanvas;
	private GameObject tempgirlcitizen;
	private GameObject tempherocitizen;
	private GameObject temppolice;
	private GameObject tempMafia;

	// Use this for initialization
	void Start () {

		//girlcitizen canvas disable
		foreach(GameObject girlcitizen in GameObject.FindGameObjectsWithTag("girlcitizen"))
		{	
			// A leading slash makes GameObject.Find match from the scene root, so each canvas must
			// be a direct child of a character under the top-level group. Characters tagged Mafia
			// are looked up under the police group.
			girlcitizencanvas = "/Citizenes_Character/"+girlcitizen.name+"/Canvas";
			GameObject gm1 = GameObject.Find(girlcitizencanvas);
			Canvas cv = gm1.GetComponent<Canvas>();
			cv.enabled = false;
		}

		//herocitizen canvas disable
		foreach(GameObject herocitizen in GameObject.FindGameObjectsWithTag("herocitizen"))
		{	
			herocitizencanvas = "/Citizenes_Character/"+herocitizen.name+"/Canvas";
			GameObject gm1 = GameObject.Find(herocitizencanvas);
			Canvas cv = gm1.GetComponent<Canvas>();
			cv.enabled = false;
		}
		foreach(GameObject police in GameObject.FindGameObjectsWithTag("police"))
		{	
			policecanvas = "/Police_Character/"+police.name+"/Canvas";
			GameObject gm1 = GameObject.Find(policecanvas);
			Canvas cv = gm1.GetComponent<Canvas>();
			cv.enabled = false;
		}
		foreach(GameObject Mafia in GameObject.FindGameObjectsWithTag("Mafia"))
		{	
			MafiaCanvas = "/Police_Character/"+Mafia.name+"/Canvas";
			GameObject gm1 = GameObject.Find(MafiaCanvas);
			Canvas cv = gm1.GetComponent<Canvas>();
			cv.enabled = false;
		}


	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame, but the first call already schedules removal four seconds later.
		Destroy(gameObject,4f);
	}


	public void OnTriggerEnter (Collider col)
        {
		if(col.gameObject.tag == "girlcitizen")
		{
			tempgirlcitizen = col.gameObject;
			girlcitizenName = "Citizenes_Character/"+col.gameObject.name;
			GameObject gg =  GameObject.Find(girlcitizenName);
			GirlCitizenFightControl girl_fight = gg.GetComponent<GirlCitizenFightControl>();
			girlcitizencanvas = "/Citizenes_Character/"+col.gameObject.name+"/Canvas";
			GameObject gm1 = GameObject.Find(girlcitizencanvas);
			Canvas cv = gm1.GetComponent<Canvas>();
			cv.enabled = true;
			// The coroutines start on the victim's component rather than on this one, so they keep
			// running after the projectile is destroyed.
			girl_fight.StartCoroutine(DisableGirlCitizenCanvas(col.gameObject));
			col.GetComponent<Animation> ().CrossFade ("receive_punch");
			girl_fight.GirlCitizenTakeDamage(10f);
			GameObject B1 = GameObject.Find("ForSound");
			BGSound Bg = B1.GetComponent<BGSound>();
			Bg.GirlHitPlay();

			// The handle is kept so the run coroutine can be stopped if this hit brought health to
			// zero.
			Coroutine girlanim = girl_fight.StartCoroutine(citizengirlanim());

			// A girl citizen at or below 0 health stops running and is removed 3 seconds later.
			if(girl_fight.GirlCitizenHealth <= 0 )
			{
			girl_fight.StopCoroutine(girlanim);
			Destroy(col.gameObject,3);	
			}
		}
		
		else if(col.gameObject.tag == "herocitizen")
		{
			tempherocitizen = col.gameObject;
			col.GetComponent<Animation> ().CrossFade ("receive_punch");
			herocitizenName = "Citizenes_Character/"+col.gameObject.name;
			GameObject gg =  GameObject.Find(herocitizenName);
			HeroCitizenFightControl hero_fight = gg.GetComponent<HeroCitizenFightControl>();
			herocitizencanvas = "Citizenes_Character/"+col.gameObject.name+"/Canvas";
			GameObject gm1 = GameObject.Find(herocitizencanvas);
			Canvas cv = gm1.GetComponent<Canvas>();
			cv.enabled = true;
			GameObject B1 = GameObject.Find("ForSound");
			BGSound Bg = B1.GetComponent<BGSound>();
			Bg.ManHitPlay();
			hero_fight.StartCoroutine(disableherocitizencanvas(col.gameObject));
			Coroutine heroanim = hero_fight.StartCoroutine(heroCitizenanim());


			// Blood spawns at the projectile's position and orientation, not the victim's.
			Instantiate(Resources.Load("Blood"), transform.position,transform.rotation);

			hero_fight.HeroCitizenTakeDamage(10);
			// Money drops once health is 3 or less, 0.5 along x and 0.3 up from the hero, and
			// every further hit at that level drops another.
			if(hero_fight.heroCitizenHealth <= 3f)
			{
			hero_fight.StopCoroutine(heroanim);

			Vector3 goforyTransform = new Vector3(col.gameObject.transform.position.x + 0.5f,col.gameObject.transform.position.y + 0.3f,col.gameObject.transform.position.z);
			GameObject MoneyTransform = Instantiate(Resources.Load("Money"),goforyTransform, Quaternion.identity) as GameObject;
			}
		}

		else if(col.gameObject.tag == "police")
		{
			policename = "Police_Character/"+col.gameObject.name;
			GameObject gg =  GameObject.Find(policename);
			PoliceFightControl police_fight = gg.GetComponent<PoliceFightControl>();
			policecanvas = "Police_Character/"+col.gameObject.name+"/Canvas";
			GameObject gm1 = GameObject.Find(policecanvas);
			Canvas cv = gm1.GetComponent<Canvas>();
			cv.enabled = true;
			GameObject B1 = GameObject.Find("ForSound");
			BGSound Bg = B1.GetComponent<BGSound>();
			Bg.ManHitPlay();
			police_fight.StartCoroutine(disablepolicecanvas(col.gameObject));

			Instantiate(Resources.Load("Blood"), transform.position,transform.rotation);

			// Police take a fixed 4 per hit. Once health is 0 or less every hit drops money, and
			// the officer is not removed here.
			police_fight.policeTakeDamage(4);
			if(police_fight.policehealth <= 0f)
			{
			Vector3 goforyTransform = new Vector3(col.gameObject.transform.position.x + 0.5f,col.gameObject.transform.position.y + 0.3f,col.gameObject.transform.position.z);
			GameObject MoneyTransform = Instantiate(Resources.Load("Money"),goforyTransform, Quaternion.identity) as GameObject;
			}

		}

		else if(col.gameObject.tag == "Mafia")
		{
			col.GetComponent<Animation> ().CrossFade ("receive_punch");
			Mafianame = "Police_Character/"+col.gameObject.name;
			GameObject gg =  GameObject.Find(Mafianame);
			PoliceFightControl police_fight = gg.GetComponent<PoliceFightControl>();
			MafiaCanvas = "Police_Character/"+col.gameObject.name+"/Canvas";
			GameObject gm1 = GameObject.Find(MafiaCanvas);
			Canvas cv = gm1.GetComponent<Canvas>();
			cv.enabled = true;
			GameObject B1 = GameObject.Find("ForSound");
			BGSound Bg = B1.GetComponent<BGSound>();
			Bg.ManHitPlay();
			Bg.PunchPlay();
			police_fight.StartCoroutine(disableMafiacanvas(col.gameObject));

            // Damage scales with the saved PunchPower: a value of 0.25 deals 25.
            police_fight.policeTakeDamage(PlayerPrefs.GetFloat("PunchPower")*100);
			if(police_fight.policehealth <= 0)
			{
			   Destroy(col.gameObject,3);
			}

		}

		else if(col.gameObject.tag == "Road" || col.gameObject.tag == "building")
		{
			// Hitting scenery removes the projectile at once.
			Destroy(gameObject);
		}
    }
		//Citizengirl animation
    IEnumerator citizengirlanim()
    	{
        // After half a second the citizen switches to running at speed 0.055 for twenty seconds,
        // then goes back to walking at 0.02.
        yield return new WaitForSeconds(0.5f);
        girlcitizenName = "Citizenes_Character/"+tempgirlcitizen.name;
        GameObject si2 = GameObject.Find(girlcitizenName);
        wander_Citizen wg1 = si2.GetComponent<wander_Citizen>();
        tempgirlcitizen.GetComponent<Animation>().Stop("walk");
        tempgirlcitizen.GetComponent<Animation>().CrossFade("run");
        wg1.speed = 0.055f;
        yield return new WaitForSeconds(20);
        // Each hit starts its own coroutine with its own timer, so speed and animation reset on
        // that timer even if the citizen was hit again in the meantime.
        wg1.speed = 0.02f;
        tempgirlcitizen.GetComponent<Animation>().CrossFade("walk");
				tempgirlcitizen.GetComponent<Animation>().Stop("run");
    	}
	  //heroCitizen animation
		 IEnumerator heroCitizenanim()
    	{
        yield return new WaitForSeconds(0.5f);
        herocitizenName = "Citizenes_Character/"+tempherocitizen.name;
        GameObject si2 = GameObject.Find(herocitizenName);
        wander_Citizen wg1 = si2.GetComponent<wander_Citizen>();
        tempherocitizen.GetComponent<Animation>().Stop("walk");
        tempherocitizen.GetComponent<Animation>().CrossFade("run");
        wg1.speed = 0.085f;
        yield return new WaitForSeconds(20);
        wg1.speed = 0.025f;
        tempherocitizen.GetComponent<Animation>().CrossFade("walk");
				tempherocitizen.GetComponent<Animation>().Stop("run");
    	}
	  
	  IEnumerator DisableGirlCitizenCanvas(GameObject tempGirlCitizen)
	  {
		  // Only the character passed in is matched. Other characters hit in the meantime keep
		  // their canvas until their own coroutine runs.
		  yield return new WaitForSeconds(5);
		   foreach(GameObject gg1 in GameObject.FindGameObjectsWithTag("girlcitizen"))
		{	
			if (gg1 != tempGirlCitizen) continue;
			girlcitizencanvas = "/Citizenes_Character/"+gg1.name+"/Canvas";
			GameObject mgo = GameObject.Find(girlcitizencanvas);
			Canvas cvv = mgo.GetComponent<Canvas>();
			cvv.enabled = false;
		}
	  }
	  IEnumerator disableherocitizencanvas(GameObject herocitizen)
	  {
		  yield return new WaitForSeconds(5);
		   foreach(GameObject gg4 in GameObject.FindGameObjectsWithTag("herocitizen"))
		{	
			if (gg4 != herocitizen) continue;
			herocitizencanvas = "Citizenes_Character/"+gg4.name+"/Canvas";
			GameObject mgo4 = GameObject.Find(herocitizencanvas);
			Canvas cvv = mgo4.GetComponent<Canvas>();
			cvv.enabled = false;
			
		}
	  }
	   IEnumerator disableMafiacanvas(GameObject temppolice)
	  {
		  yield return new WaitForSeconds(5);
		   foreach(GameObject gg4 in GameObject.FindGameObjectsWithTag("Mafia"))
		{	
			if (gg4 != temppolice) continue;
			MafiaCanvas = "/Police_Character/"+gg4.name+"/Canvas";
			GameObject mgo3 = GameObject.Find(MafiaCanvas);
			Canvas cvv = mgo3.GetComponent<Canvas>();
			cvv.enabled = false;
		}
	  }
	  IEnumerator disablepolicecanvas(GameObject temppolice)
	  {
		  yield return new WaitForSeconds(5);
		   foreach(GameObject gg4 in GameObject.FindGameObjectsWithTag("police"))
		{	
			 if (gg4 != temppolice) continue;
			 policecanvas = "/Police_Character/"+gg4.name+"/Canvas";
			GameObject mgo3 = GameObject.Find(policecanvas);
			Canvas cvv = mgo3.GetComponent<Canvas>();
			cvv.enabled = false;
		}
	  }


}
