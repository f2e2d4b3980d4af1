/*
 * Trigger contacts on this object deal a punch. OnTriggerEnter picks a branch from the other
 * collider's tag, finds the character's fight-control component and Canvas by scene path, shows
 * the Canvas, plays a hit animation and two sounds from ForSound, and applies PunchPower*100
 * damage. Start first hides every tagged character's Canvas, and coroutines hide it again five
 * seconds after each hit. Struck citizens are stored in fields that the run coroutines read half a
 * second later. The steps match PlayerFootControl except for how low health ends a citizen's run.
 */
using UnityEngine;
using System.Collections;

public class PlayerHandsControl : MonoBehaviour {
	/// <summary>
	/// The name and canvas strings are scratch paths rebuilt before each use. Their values between
	/// calls carry no meaning.
	/// </summary>
	private string girlcitizenName;
	private string herocitizenName;
	private string policename;
	private string Fightername;
	private string Mafianame;
	private string girlcitizencanvas;
	private string herocitizencanvas;
	private string policecanvas;
	private string FighterCanvas;
	private string MafiaCanvas;
	/// <summary>
	/// tempgirlcitizen and tempherocitizen pass the last struck citizen to the run coroutines. The
	/// Fighter branch also writes tempherocitizen.
	/// </summary>
	private GameObject tempgirlcitizen;
	private GameObject tempherocitizen;
	private GameObject temppolice;
	private GameObject tempFighter;
	private GameObject tempMafia;
	// Use this for initialization
	void Start () {
		//disable canvas for female citizen
		GameObject[] girlcitizens=GameObject.FindGameObjectsWithTag("girlcitizen");
		// The leading slash anchors Find at a scene root. Each tagged character must therefore sit
		// directly under its group root and own a child named Canvas.
		foreach (GameObject girlcitizen in girlcitizens) {
			girlcitizencanvas="/Citizenes_Character/"+girlcitizen.name+"/Canvas";
			GameObject mGO=GameObject.Find(girlcitizencanvas);
			Canvas cvv=mGO.GetComponent<Canvas>();
			cvv.enabled=false;
		}
		//disable canvas for male citizen
		GameObject[] herocitizens=GameObject.FindGameObjectsWithTag("herocitizen");
		foreach (GameObject herocitizen in herocitizens) {
			herocitizencanvas="/Citizenes_Character/"+herocitizen.name+"/Canvas";
			GameObject mGO=GameObject.Find(herocitizencanvas);
			Canvas cvv=mGO.GetComponent<Canvas>();
			cvv.enabled=false;
		}
		//disable canvas for police
		GameObject[] police=GameObject.FindGameObjectsWithTag("police");
		foreach (GameObject po in police) {
			policecanvas="/Police_Character/"+po.name+"/Canvas";
			GameObject mGO=GameObject.Find(policecanvas);
			Canvas cvv=mGO.GetComponent<Canvas>();
			cvv.enabled=false;
		}
		//disable canvas for Fighter
		GameObject[] Fighter=GameObject.FindGameObjectsWithTag("Fighter");
		foreach (GameObject Fight in Fighter) {
			FighterCanvas="/Fighter_Character/"+Fight.name+"/Canvas";
			GameObject mGO=GameObject.Find(FighterCanvas);
			Canvas cvv=mGO.GetComponent<Canvas>();
			cvv.enabled=false;
		}
		//disable canvas for Mafia
		GameObject[] Mafia=GameObject.FindGameObjectsWithTag("Mafia");
		foreach (GameObject Mafi in Mafia) {
			// Mafia characters are found under the Police_Character root.
			MafiaCanvas="/Police_Character/"+Mafi.name+"/Canvas";
			GameObject mGO=GameObject.Find(MafiaCanvas);
			Canvas cvv=mGO.GetComponent<Canvas>();
			cvv.enabled=false;
		}
	}
	
	public void OnTriggerEnter(Collider col){
		
		
		// Only the first branch whose tag string matches runs. Any other tag is ignored.
		if (col.gameObject.tag=="girlcitizen") {
			tempgirlcitizen=col.gameObject;
			girlcitizenName="Citizenes_Character/"+col.gameObject.name;
			GameObject mGO=GameObject.Find(girlcitizenName);
			GirlCitizenFightControl gcitizenFightControl= mGO.GetComponent<GirlCitizenFightControl>();
			
			girlcitizencanvas="/Citizenes_Character/"+col.gameObject.name+"/Canvas";
			GameObject mGO1=GameObject.Find(girlcitizencanvas);
			Canvas cvv=mGO1.GetComponent<Canvas>();
			cvv.enabled=true;
			// Passing the struck object lets each hit hide its own character's Canvas five seconds
			// later.
			StartCoroutine(DisableGirlCitizenCanvas(col.gameObject));
			
			col.GetComponent<Animation>().CrossFade("receive_punch");
			// PunchPower 0.4 gives 40 damage. An unset key reads as 0 and deals none.
			gcitizenFightControl.GirlCitizenTakeDamage(PlayerPrefs.GetFloat("PunchPower")*100);
			//Playing Sound from another Object
			GameObject mGO2=GameObject.Find("ForSound");
			BGSound gm=mGO2.GetComponent<BGSound>();
			gm.GirlHitPlay();
			gm.PunchPlay();
			
			// The coroutine is started by name so StopCoroutine can reach it. Stopping by name
			// ends every citizengirlanim on this component.
			StartCoroutine("citizengirlanim");
			
			// A girl citizen at zero health is not destroyed in this branch. Only the run
			// coroutine is cancelled.
			if (gcitizenFightControl.GirlCitizenHealth <= 0) {
				StopCoroutine("citizengirlanim");
			}
		} else if (col.gameObject.tag=="herocitizen") {
			tempherocitizen=col.gameObject;
			col.GetComponent<Animation>().CrossFade("receive_punch");
			herocitizenName="Citizenes_Character/"+col.gameObject.name;
			GameObject mGO=GameObject.Find(herocitizenName);
			HeroCitizenFightControl hcitizenFightControl= mGO.GetComponent<HeroCitizenFightControl>();
			
			herocitizencanvas="Citizenes_Character/"+col.gameObject.name+"/Canvas";
			GameObject mGO1=GameObject.Find(herocitizencanvas);
			Canvas cvv=mGO1.GetComponent<Canvas>();
			cvv.enabled=true;
			//Playing Sound from another Object
			GameObject mGO2=GameObject.Find("ForSound");
			BGSound gm=mGO2.GetComponent<BGSound>();
			gm.ManHitPlay();
			gm.PunchPlay();
			StartCoroutine(disableherocitizencanvas(col.gameObject));
			
			StartCoroutine("heroCitizenanim");
			hcitizenFightControl.HeroCitizenTakeDamage(PlayerPrefs.GetFloat("PunchPower")*100);
			// The hero run is cancelled once heroCitizenHealth is 3 or less. This uses a different
			// field and threshold from the girl branch.
			if (hcitizenFightControl.heroCitizenHealth <=3) {
				StopCoroutine("heroCitizenanim");
			}
		} else if (col.gameObject.tag=="Fighter") {
			// Fighters store into tempherocitizen but start no run coroutine. Their damage goes
			// through FighterFightControl.HeroCitizenTakeDamage.
			tempherocitizen=col.gameObject;
			col.GetComponent<Animation>().CrossFade("receive_punch");
			Fightername="Fighter_Character/"+col.gameObject.name;
			GameObject mGO=GameObject.Find(Fightername);
			FighterFightControl FighterFightControl= mGO.GetComponent<FighterFightControl>();
			
			FighterCanvas="Fighter_Character/"+col.gameObject.name+"/Canvas";
			GameObject mGO1=GameObject.Find(FighterCanvas);
			Canvas cvv=mGO1.GetComponent<Canvas>();
			cvv.enabled=true;
			//Playing Sound from another Object
			GameObject mGO2=GameObject.Find("ForSound");
			BGSound gm=mGO2.GetComponent<BGSound>();
			gm.ManHitPlay();
			gm.PunchPlay();
			StartCoroutine(disableFightercanvas(col.gameObject));
			
			FighterFightControl.HeroCitizenTakeDamage(PlayerPrefs.GetFloat("PunchPower")*100);
		}else if (col.gameObject.tag=="police") {
			col.GetComponent<Animation>().CrossFade("receive_punch");
			policename="Police_Character/"+col.gameObject.name;
			GameObject mGO=GameObject.Find(policename);
			PoliceFightControl pfightcontrol= mGO.GetComponent<PoliceFightControl>();
			
			policecanvas="Police_Character/"+col.gameObject.name+"/Canvas";
			GameObject mGO1=GameObject.Find(policecanvas);
			Canvas cvv=mGO1.GetComponent<Canvas>();
			cvv.enabled=true;
			//Playing Sound from another Object
			GameObject mGO2=GameObject.Find("ForSound");
			BGSound gm=mGO2.GetComponent<BGSound>();
			gm.ManHitPlay();
			gm.PunchPlay();
			StartCoroutine(disablepolicecanvas(col.gameObject));
			pfightcontrol.policeTakeDamage(PlayerPrefs.GetFloat("PunchPower")*100);
			// Police and Mafia share PoliceFightControl and policehealth. At zero or below they
			// are removed after 3 seconds, before their 5-second Canvas coroutine runs, so that
			// coroutine finds no match.
			if (pfightcontrol.policehealth<=0) {
				Destroy (col.gameObject,3f);
			}
		}else if (col.gameObject.tag=="Mafia") {
			col.GetComponent<Animation>().CrossFade("receive_punch");
			Mafianame="Police_Character/"+col.gameObject.name;
			GameObject mGO=GameObject.Find(Mafianame);
			PoliceFightControl pfightcontrol= mGO.GetComponent<PoliceFightControl>();
			
			MafiaCanvas="Police_Character/"+col.gameObject.name+"/Canvas";
			GameObject mGO1=GameObject.Find(MafiaCanvas);
			Canvas cvv=mGO1.GetComponent<Canvas>();
			cvv.enabled=true;
			//Playing Sound from another Object
			GameObject mGO2=GameObject.Find("ForSound");
			BGSound gm=mGO2.GetComponent<BGSound>();
			gm.ManHitPlay();
			gm.PunchPlay();
			StartCoroutine(disableMafiacanvas(col.gameObject));
			pfightcontrol.policeTakeDamage(PlayerPrefs.GetFloat("PunchPower")*100);
			if (pfightcontrol.policehealth<=0) {
				Destroy (col.gameObject,3f);
			}
		}
	}
	
	/// <summary>
	/// The coroutine reads tempgirlcitizen only after 0.5 s, so a second girl hit in between takes
	/// over this run. The speed is 0.055 for 20 s, then a fixed 0.020.
	/// </summary>
	IEnumerator citizengirlanim(){
		yield return new WaitForSeconds(0.5f);
		girlcitizenName="Citizenes_Character/"+tempgirlcitizen.name;
		GameObject go=GameObject.Find(girlcitizenName);
		wander_Citizen wg=go.GetComponent<wander_Citizen>();
		tempgirlcitizen.GetComponent<Animation>().Stop("walk");
		tempgirlcitizen.GetComponent<Animation>().CrossFade("run");
		wg.speed=0.055f;
		yield return new WaitForSeconds(20f);
		wg.speed=0.020f;
		tempgirlcitizen.GetComponent<Animation>().CrossFade("walk");
		tempgirlcitizen.GetComponent<Animation>().Stop("run");
	}
	
	/// <summary>
	/// Same steps as citizengirlanim, with running speed 0.085 and walking speed 0.025.
	/// </summary>
	IEnumerator heroCitizenanim(){
		yield return new WaitForSeconds(0.5f);
		herocitizenName="Citizenes_Character/"+tempherocitizen.name;
		GameObject go=GameObject.Find(herocitizenName);
		wander_Citizen wg=go.GetComponent<wander_Citizen>();
		tempherocitizen.GetComponent<Animation>().Stop("walk");
		tempherocitizen.GetComponent<Animation>().CrossFade("run");
		wg.speed=0.085f;
		yield return new WaitForSeconds(20f);
		wg.speed=0.025f;
		tempherocitizen.GetComponent<Animation>().CrossFade("walk");
		tempherocitizen.GetComponent<Animation>().Stop("run");
	}
	/// <summary>
	/// The tag is scanned again after the wait and matched by identity. A character destroyed or
	/// retagged meanwhile is skipped, and the hide coroutines below work the same way.
	/// </summary>
	IEnumerator DisableGirlCitizenCanvas(GameObject tempGirlCitizen){
		yield return new WaitForSeconds(5f);
		GameObject[] girlcitizens=GameObject.FindGameObjectsWithTag("girlcitizen");
		foreach (GameObject girlcitizen in girlcitizens) {
			if (girlcitizen != tempGirlCitizen) continue;
			girlcitizencanvas="/Citizenes_Character/"+girlcitizen.name+"/Canvas";
			GameObject mGO=GameObject.Find(girlcitizencanvas);
			Canvas cvv=mGO.GetComponent<Canvas>();
			cvv.enabled=false;
		}
	}
	
	IEnumerator disableherocitizencanvas(GameObject herocitizen){
		yield return new WaitForSeconds(5f);
		GameObject[] herocitizens=GameObject.FindGameObjectsWithTag("herocitizen");
		foreach (GameObject herocitizen1 in herocitizens) {
			if (herocitizen1 != herocitizen) continue;
			herocitizencanvas="Citizenes_Character/"+herocitizen1.name+"/Canvas";
			GameObject mGO=GameObject.Find(herocitizencanvas);
			Canvas cvv=mGO.GetComponent<Canvas>();
			cvv.enabled=false;
		}
	}
	IEnumerator disablepolicecanvas(GameObject temppolice){
		yield return new WaitForSeconds(5f);
		GameObject[] polices=GameObject.FindGameObjectsWithTag("police");
		foreach (GameObject pol in polices) {
			if (pol != temppolice) continue;
			policecanvas="/Police_Character/"+pol.name+"/Canvas";
			GameObject mGO=GameObject.Find(policecanvas);
			Canvas cvv=mGO.GetComponent<Canvas>();
			cvv.enabled=false;
		}
	}
	/// <summary>
	/// The Mafia Canvas is hidden through the Police_Character root, the same path OnTriggerEnter
	/// used to show it.
	/// </summary>
	IEnumerator disableMafiacanvas(GameObject temppolice){
		yield return new WaitForSeconds(5f);
		GameObject[] Mafias=GameObject.FindGameObjectsWithTag("Mafia");
		foreach (GameObject Mafi in Mafias) {
			if (Mafi != temppolice) continue;
			MafiaCanvas="/Police_Character/"+Mafi.name+"/Canvas";
			GameObject mGO=GameObject.Find(MafiaCanvas);
			Canvas cvv=mGO.GetComponent<Canvas>();
			cvv.enabled=false;
		}
	}
	IEnumerator disableFightercanvas(GameObject tempFight){
		yield return new WaitForSeconds(5f);
		GameObject[] Fights=GameObject.FindGameObjectsWithTag("Fighter");
		foreach (GameObject Fight in Fights) {
			if (Fight != tempFight) continue;
			FighterCanvas="/Fighter_Character/"+Fight.name+"/Canvas";
			GameObject mGO=GameObject.Find(FighterCanvas);
			Canvas cvv=mGO.GetComponent<Canvas>();
			cvv.enabled=false;
		}
	}
}
