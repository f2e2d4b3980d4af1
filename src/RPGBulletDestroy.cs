/*
 * A projectile that, when it hits a tagged character or a listed traffic vehicle, shows that
 * character's canvas, plays hit sounds, applies damage through the character's fight-control
 * script and starts follow-up coroutines. Start hides the canvas of every tagged character, and
 * Update schedules the projectile's own removal. Each character branch builds a scene path from a
 * parent object ("Citizenes_Character" or "Police_Character") plus the hit object's name. It
 * starts its coroutines on the victim's script rather than on this object, so they keep running
 * after the projectile is gone. The last struck citizens are kept in fields so the delayed run
 * coroutines can reach them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class RPGBulletDestroy    : MonoBehaviour {
	/// <summary>
	/// These path strings are scratch values that each lookup overwrites; no branch reads a value
	/// that another branch left behind.
	/// </summary>
	string girlcitizenName;
	string herocitizenName;
	string policename;
	string Mafianame;
	string girlcitizencanvas;
	string herocitizencanvas;
	string policecanvas;
	string MafiaCanvas;
	/// <summary>
	/// The girl and hero fields hold the most recently struck citizen. The run coroutines read them
	/// only after a 0.5 s wait, so a second hit within that time makes both coroutines act on the
	/// newer citizen.
	/// </summary>
	GameObject tempgirlcitizen;
	GameObject tempherocitizen;
	GameObject temppolice;
	GameObject tempMafia;
	// Use this for initialization
	void Start () {
	

		// Every projectile's Start hides the canvas of every tagged character, including one that
		// an earlier hit is still showing. If a character has no "Canvas" child, Find returns null
		// and the GetComponent call throws.
		GameObject[] girlcitizens = GameObject.FindGameObjectsWithTag ("girlcitizen");
		foreach (GameObject girlcitizen in girlcitizens) {
			girlcitizencanvas = "/Citizenes_Character/" + girlcitizen.name + "/Canvas";
			GameObject canvasgirlcitizen = GameObject.Find (girlcitizencanvas);
			Canvas canvasgirlcitizenan = canvasgirlcitizen.GetComponent<Canvas> ();
			canvasgirlcitizenan.enabled = false;
		}

		GameObject[] herocitizens = GameObject.FindGameObjectsWithTag ("herocitizen");
		foreach (GameObject herocitizen in herocitizens) {
			herocitizencanvas = "/Citizenes_Character/" + herocitizen.name + "/Canvas";
			GameObject canvasgirlcitizen = GameObject.Find (herocitizencanvas);
			Canvas canvasgirlcitizenan = canvasgirlcitizen.GetComponent<Canvas> ();
			canvasgirlcitizenan.enabled = false;
		}
		GameObject[] polices = GameObject.FindGameObjectsWithTag ("police");
		foreach (GameObject police in polices) {
			
			policecanvas = "/Police_Character/" + police.name + "/Canvas";
			GameObject canvaspolice = GameObject.Find (policecanvas);
			Canvas canvaspoliceanvas = canvaspolice.GetComponent<Canvas> ();
			canvaspoliceanvas.enabled = false;
		}	
		// Mafia characters are looked up under the same parent object as police.
		GameObject[] mafias = GameObject.FindGameObjectsWithTag ("Mafia");
		foreach (GameObject mafia in mafias) {
			MafiaCanvas = "/Police_Character/" + mafia.name + "/Canvas";

			GameObject canvaspolice = GameObject.Find (MafiaCanvas);
			Canvas canvaspoliceanvas = canvaspolice.GetComponent<Canvas> ();
			canvaspoliceanvas.enabled = false;
		}	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Destroy with a delay lets a shot that hits nothing remove itself about 5 seconds later.
		Destroy (gameObject, 5);
	}


	/// <summary>
	/// The tag of the struck object selects exactly one branch; a tag not listed here does nothing.
	/// </summary>
	public void OnCollisionEnter(Collision col){

		if (col.gameObject.tag == "girlcitizen") {
			tempgirlcitizen = col.gameObject;




			girlcitizenName = "Citizenes_Character/" + col.gameObject.name;
				GameObject citizengirl =   GameObject.Find (girlcitizenName);
			GirlCitizenFightControl citizengirlscript =                  citizengirl.GetComponent<GirlCitizenFightControl> ();
			girlcitizencanvas = "/Citizenes_Character/" + col.gameObject.name + "/Canvas";
			GameObject canvasgirlcitizen = GameObject.Find (girlcitizencanvas);
			Canvas canvasgirlcitizenan = canvasgirlcitizen.GetComponent<Canvas> ();
			canvasgirlcitizenan.enabled = true;
			// The coroutine runs on the citizen's script, so it still hides the canvas 5 s later
			// even if the projectile has already been destroyed.
			citizengirlscript.StartCoroutine (DisableGirlCitizenCanvas (col.gameObject));
			col.gameObject.GetComponent<Animation> ().CrossFade ("receive_punch");

				// A girl citizen takes 100 damage per hit.
				citizengirlscript.GirlCitizenTakeDamage (100);
			citizengirlscript.InAirAnim ();
			GameObject forSoundRPG = GameObject.Find ("ForSound");
			BGSound bgsoundtemp = forSoundRPG.GetComponent<BGSound> ();
			bgsoundtemp.GirlHitPlay ();

			// The handle is kept so the run coroutine can be stopped if this hit killed her.
			// Destruction is delayed 3 s so the hit animation can play.
			Coroutine girlanim = citizengirlscript.StartCoroutine (citizengirlanim ());
			if (citizengirlscript.GirlCitizenHealth <= 0) {
				citizengirlscript.StopCoroutine (girlanim);
				Destroy (col.gameObject, 3.0f);

			}

		} else if (col.gameObject.tag == "herocitizen") {
		
			tempherocitizen = col.gameObject;
			// Unlike the girl branch, the hero branch plays the punch animation before finding the
			// script.
			col.gameObject.GetComponent<Animation> ().CrossFade ("receive_punch");
		

			herocitizenName = "Citizenes_Character/" + col.gameObject.name;
			GameObject herocitizenVar = GameObject.Find (herocitizenName);
			HeroCitizenFightControl herocitizenscript =                 herocitizenVar.GetComponent<HeroCitizenFightControl> ();
			herocitizencanvas = "Citizenes_Character/" + col.gameObject.name + "/Canvas";
			GameObject canvasherocitizen = GameObject.Find (herocitizencanvas);
			Canvas canvasherocitizenan = canvasherocitizen.GetComponent<Canvas> ();
			canvasherocitizenan.enabled = true;
			GameObject forSoundRPG = GameObject.Find ("ForSound");
			BGSound bgsoundtemp = forSoundRPG.GetComponent<BGSound> ();
			bgsoundtemp.ManHitPlay ();





			herocitizenscript.StartCoroutine (disableherocitizencanvas (col.gameObject));


			// The hero's run coroutine is not kept, so nothing stops it on death.
			herocitizenscript.StartCoroutine (heroCitizenanim ());

			herocitizenscript.HeroCitizenTakeDamage (100);
			herocitizenscript.InAirAnim ();
			// A Money prefab appears once health is at or below 3 after the 100 damage. It is
			// offset 0.5 on x and 0.3 on y: a hero at (2, 0, 5) drops money at (2.5, 0.3, 5).
			if (herocitizenscript.heroCitizenHealth <= 3) {
				Vector3 target = new Vector3 (col.gameObject.transform.position.x +0.5f , col.gameObject.transform.position.y + 0.3f, col.gameObject.transform.position.z);

				GameObject temp;
				temp = Instantiate (Resources.Load ("Money"), target, Quaternion.identity)as GameObject;
			}



		} else if (col.gameObject.tag == "police") {
			// Police take a flat 50 damage and get no punch animation. Money drops once health is
			// at or below 0, using the same offset as the hero branch. The police object itself is
			// not destroyed here.
			policename = "Police_Character/" + col.gameObject.name;
			GameObject policeVar = GameObject.Find (policename);
			PoliceFightControl policescript = policeVar.GetComponent<PoliceFightControl> ();
			policecanvas = "Police_Character/" + col.gameObject.name + "/Canvas";
			GameObject canvaspolice = GameObject.Find (policecanvas);
			Canvas canvaspoliceanvas = canvaspolice.GetComponent<Canvas> ();
			canvaspoliceanvas.enabled = true;

			GameObject forSoundRPG = GameObject.Find ("ForSound");
			BGSound bgsoundtemp = forSoundRPG.GetComponent<BGSound> ();
			bgsoundtemp.ManHitPlay ();
			bgsoundtemp.PunchPlay ();

			policescript.StartCoroutine (disablepolicecanvas (col.gameObject));

		


			policescript.policeTakeDamage (50);
		

			if (policescript.policehealth <= 0) {
				Vector3 target5 = new Vector3 (col.gameObject.transform.position.x +0.5f , col.gameObject.transform.position.y + 0.3f, col.gameObject.transform.position.z);

				GameObject temp5;
				temp5 = Instantiate (Resources.Load ("Money"), target5, Quaternion.identity)as GameObject;
			}
		} else if (col.gameObject.tag == "Mafia") {
			// Mafia characters use the police fight-control script and the police sound pair.
			col.gameObject.GetComponent<Animation> ().CrossFade ("receive_punch");
			Mafianame = "Police_Character/" + col.gameObject.name;
			GameObject policeVar = GameObject.Find (Mafianame);
			PoliceFightControl policescript = policeVar.GetComponent<PoliceFightControl> ();
			MafiaCanvas = "Police_Character/" + col.gameObject.name + "/Canvas";
			GameObject canvaspolice = GameObject.Find (MafiaCanvas);
			Canvas canvaspoliceanvas = canvaspolice.GetComponent<Canvas> ();
			canvaspoliceanvas.enabled = true;


			GameObject forSoundRPG = GameObject.Find ("ForSound");
			BGSound bgsoundtemp = forSoundRPG.GetComponent<BGSound> ();
			bgsoundtemp.ManHitPlay ();
			bgsoundtemp.PunchPlay ();

			policescript.StartCoroutine (disableMafiacanvas (col.gameObject));









			// Damage scales with the stored PunchPower; 0.5 gives 50. PlayerPrefs.GetFloat returns
			// 0 when the key is absent, so then the hit does no damage. At zero health the Mafia
			// object is destroyed after 3 s.
			policescript. policeTakeDamage (PlayerPrefs.GetFloat ("PunchPower") * 100);

			if (policescript.policehealth <= 0) {
				Destroy (col.gameObject, 3.0f);
			
			}

	
		} else if(col.gameObject.tag == "ENEMY"){

			// All thirteen vehicles are looked up on every ENEMY hit, but only the one whose name
			// matches the struck object is used. An ENEMY object with any other name gets no
			// reaction.
			GameObject AICar1 = GameObject.Find ("AICar_1");
			GameObject AICar2 = GameObject.Find ("AICar_2");
			GameObject AICar3 = GameObject.Find ("AICar_3");
			GameObject AICar4 = GameObject.Find ("AICar_4");
			GameObject AICar5 = GameObject.Find ("AICar_5");
			GameObject AICar6 = GameObject.Find ("AICar_6");
			GameObject AICar7 = GameObject.Find ("AICar_7");
			GameObject Traffic8 = GameObject.Find ("AITruck_8");
			GameObject Traffic9 = GameObject.Find ("AITruck_9");
			GameObject Traffic10 = GameObject.Find ("AITruck_10");
			GameObject Traffic11 = GameObject.Find ("AITruck_11");
			GameObject Traffic12 = GameObject.Find ("AITruck_12");
			GameObject Traffic13 = GameObject.Find ("AITruck_13");
			if (col.gameObject.name == "AICar_1") {

				// Each vehicle, car or truck, reacts only through the InAirAnim method of its
				// PoliceCar component.
				PoliceCar Car1 = AICar1.GetComponent<PoliceCar> ();
				Car1.InAirAnim ();

			}else if(col.gameObject.name=="AICar_2") {

				PoliceCar Car2 = AICar2.GetComponent<PoliceCar> ();
				Car2.InAirAnim ();

			}else if(col.gameObject.name=="AICar_3") {

				PoliceCar Car3 = AICar3.GetComponent<PoliceCar> ();
				Car3.InAirAnim ();

			}else if(col.gameObject.name=="AICar_4") {

				PoliceCar Car4 = AICar4.GetComponent<PoliceCar> ();
				Car4.InAirAnim ();

			}else if(col.gameObject.name=="AICar_5") {

				PoliceCar Car5 = AICar5.GetComponent<PoliceCar> ();
				Car5.InAirAnim ();

			}else if(col.gameObject.name=="AICar_6") {

				PoliceCar Car6 = AICar6.GetComponent<PoliceCar> ();
				Car6.InAirAnim ();

			}else if(col.gameObject.name=="AICar_7") {

				PoliceCar Car7 = AICar7.GetComponent<PoliceCar> ();
				Car7.InAirAnim ();

			}else if(col.gameObject.name=="AITruck_8") {

				PoliceCar Car8 = Traffic8.GetComponent<PoliceCar> ();
				Car8.InAirAnim ();

			}else if(col.gameObject.name=="AITruck_9") {

				PoliceCar Car9 = Traffic9.GetComponent<PoliceCar> ();
				Car9.InAirAnim ();

			}else if(col.gameObject.name=="AITruck_10") {

				PoliceCar Car10 = Traffic10.GetComponent<PoliceCar> ();
				Car10.InAirAnim ();

			}else if(col.gameObject.name=="AITruck_11") {

				PoliceCar Car11 = Traffic11.GetComponent<PoliceCar> ();
				Car11.InAirAnim ();

			}else if(col.gameObject.name=="AITruck_12") {

				PoliceCar Car12 = Traffic12.GetComponent<PoliceCar> ();
				Car12.InAirAnim ();

			}else if(col.gameObject.name=="AITruck_13") {

				PoliceCar Car13 = Traffic13.GetComponent<PoliceCar> ();
				Car13.InAirAnim ();

		} 

			}





	}

	/// <summary>
	/// After a 0.5 s pause the girl switches from walk to run at speed 0.055 for 20 seconds, then
	/// returns to walking at 0.020. If the hit killed her, the OnCollisionEnter branch stops this
	/// coroutine during that first pause.
	/// </summary>
	IEnumerator  citizengirlanim(){

	
		yield return new WaitForSeconds (0.5f);



	
		girlcitizenName = "Citizenes_Character/" +    tempgirlcitizen.gameObject.name;

			GameObject citizengirls=GameObject.Find (girlcitizenName);
		   	wander_Citizen citizengirlscript2= citizengirls.GetComponent<wander_Citizen> (); 
		tempgirlcitizen.GetComponent<Animation> ().Stop ("walk");
		tempgirlcitizen.GetComponent<Animation> ().CrossFade ("run");

		citizengirlscript2.speed = 0.055f;

		yield return new WaitForSeconds (20.0f);

		citizengirlscript2.speed = 0.020f;
		tempgirlcitizen.GetComponent<Animation> ().CrossFade ("walk");
		tempgirlcitizen.GetComponent<Animation> ().Stop ("run");


	}
	/// <summary>
	/// Same sequence as the girl's: after 0.5 s the hero runs at 0.085, and after 20 seconds he
	/// walks at 0.025.
	/// </summary>
	IEnumerator heroCitizenanim() {


		yield return new WaitForSeconds (0.5f);




		herocitizenName = "Citizenes_Character/" + tempherocitizen.gameObject.name;

	
		GameObject herocitizens = GameObject.Find (herocitizenName);
		wander_Citizen herocitizenscript2 = herocitizens.GetComponent<wander_Citizen> ();
		tempherocitizen.GetComponent<Animation> ().Stop ("walk");
		tempherocitizen.GetComponent<Animation> ().CrossFade ("run");

		herocitizenscript2.speed = 0.085f;

		yield return new WaitForSeconds (20.0f);

		herocitizenscript2.speed = 0.025f;
		tempherocitizen.GetComponent<Animation> ().CrossFade ("walk");
		tempherocitizen.GetComponent<Animation> ().Stop ("run");


	}
	/// <summary>
	/// After 5 seconds only the canvas of the citizen passed in is hidden. The loop skips every
	/// other tagged object. If that citizen was destroyed 3 s after a fatal hit, the tag search no
	/// longer returns it, so the loop does nothing.
	/// </summary>
	IEnumerator DisableGirlCitizenCanvas(GameObject tempGirlCitizen) {

		yield return new WaitForSeconds (5.0f);
		GameObject[] girlcitizens = GameObject.FindGameObjectsWithTag ("girlcitizen");
		foreach (GameObject girlcitizen in girlcitizens) {
			if (girlcitizen != tempGirlCitizen) continue;
			girlcitizencanvas = "/Citizenes_Character/" + girlcitizen.name + "/Canvas";
			GameObject canvasgirlcitizen = GameObject.Find (girlcitizencanvas);
			Canvas canvasgirlcitizenan = canvasgirlcitizen.GetComponent<Canvas> ();
			canvasgirlcitizenan.enabled = false;
		}
	}

	/// <summary>
	/// The hero canvas path has no leading slash here or in the hit branch, which differs from the
	/// girl and police paths.
	/// </summary>
	IEnumerator disableherocitizencanvas(GameObject herocitizen) {

		yield return new WaitForSeconds (5.0f);
		GameObject[] herocitizens = GameObject.FindGameObjectsWithTag ("herocitizen");
		foreach (GameObject herocitizen2 in herocitizens) {
			if (herocitizen2 != herocitizen) continue;
			herocitizencanvas = "Citizenes_Character/" + herocitizen2.name + "/Canvas";
				GameObject canvasherocitizens = GameObject.Find (herocitizencanvas);
				Canvas canvasherocitizenanss = canvasherocitizens.GetComponent<Canvas> ();
				canvasherocitizenanss.enabled = false;
		}
	}
	/// <summary>
	/// After 5 seconds this hides the canvas of the struck Mafia character only. If that character
	/// was destroyed 3 s after a fatal hit, nothing is found.
	/// </summary>
	IEnumerator disableMafiacanvas(GameObject temppolice) {

		yield return new WaitForSeconds (5.0f);
		GameObject[] polices = GameObject.FindGameObjectsWithTag ("Mafia");
		foreach (GameObject police4 in polices) {
if (police4 != temppolice) continue;

			MafiaCanvas = "/Police_Character/" + police4.name + "/Canvas";
			GameObject canvaspolices = GameObject.Find (MafiaCanvas);
			Canvas canvaspoliceanss = canvaspolices.GetComponent<Canvas> ();
			canvaspoliceanss.enabled = false;
		}
	}



	/// <summary>
	/// After 5 seconds this hides the canvas of the struck police character only. Police are not
	/// destroyed on death in this script, so the lookup finds them whatever their health.
	/// </summary>
	IEnumerator disablepolicecanvas(GameObject temppolice) {

		yield return new WaitForSeconds (5.0f);
		GameObject[] polices = GameObject.FindGameObjectsWithTag ("police");
		foreach (GameObject police4 in polices) {
			if (police4 != temppolice) continue;
			
			policecanvas = "/Police_Character/" + police4.name + "/Canvas";
			GameObject canvaspolices = GameObject.Find (policecanvas);
			Canvas canvaspoliceanss = canvaspolices.GetComponent<Canvas> ();
			canvaspoliceanss.enabled = false;
		}
	}
}
