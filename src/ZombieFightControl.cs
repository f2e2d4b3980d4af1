/*
 * Controls a male zombie's health, hit reactions and death. A car collision counts as a hit only
 * when it comes from the car the player is driving. A hit briefly knocks the zombie down, shows
 * its health canvas for 5 seconds, takes 10 health and may drop money. Update watches health, and
 * once it reaches 3 or less it plays death, turns off the zombie's colliders and wandering, counts
 * the kill and destroys the object 3 seconds later. InAirAnim separately spins and lifts the
 * zombie for half a second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ZombieFightControl : MonoBehaviour {

	public Scrollbar maleZombieHealthBar;

	string maleredzombieName;
	string maleredzombiecanvas;
	
	string zombietrig;

	GameObject tempmaleredzombie;

	private string MyName;

	public bool CarInAir = false;

	public float MaleZombieHealth = 100.0f;

	// Use this for initialization
	void Start () {
		// Hides every tagged zombie's health canvas at start, so a bar appears only after a hit.
		foreach(GameObject male_red_zombie in GameObject.FindGameObjectsWithTag("maleredzombie")){
			
			maleredzombiecanvas = "/Zombie_Character/" + male_red_zombie.name + "/Canvas";
			GameObject Cvv = GameObject.Find(maleredzombiecanvas);
			Canvas cas = Cvv.GetComponent<Canvas>();
			cas.enabled = false;

		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if (CarInAir) {

			this.transform.Rotate(2, 2, 2);

			// Rises 0.1 units per frame, so the total lift over the half second depends on frame
			// rate.
			this.transform.position = new Vector3(this.transform.position.x,this.transform.position.y + 0.1f, 
			                                      this.transform.position.z);
		
		}

		if (MaleZombieHealth <= 3) {



			GetComponent<Animation> ().CrossFade ("death");

			string objP4 = "Zombie_Character/" + gameObject.name + "/ZombieTrigger";
			GameObject living = GameObject.Find(objP4);

			living.GetComponent<SphereCollider>().enabled = false;

			gameObject.GetComponent<Wander_Zombie>().enabled = false;

			GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation;
			GetComponent<Rigidbody>().useGravity = false;

			GetComponent<CapsuleCollider>().enabled = false;

			// Setting health above 3 keeps this block, and the kill count, from running again on
			// later frames before the object is destroyed.
			MaleZombieHealth = 4;

			GameHandle.KILL_TARGET ++;

			Destroy(gameObject, 3f);

		}


	}
	
	public void InAirAnim(){
		CarInAir = true;
		StartCoroutine (CarInAirAnimStop());
	}
	
	IEnumerator CarInAirAnimStop(){
		
		yield return new WaitForSeconds (0.5f);
		CarInAir = false;		
		transform.rotation = Quaternion.Euler (0,0,0);
	}

	public void OnCollisionEnter(Collision col){
		
		if (col.gameObject.tag == "ENEMY") {
			
			if (PlayAreaUIControl.MeDrive && col.gameObject.name == PlayAreaUIControl.DriveName) {
				
				StartCoroutine (DeathDelay());
				
				
				GameObject music = GameObject.Find ("ForSound");
				BGSound playMusic = music.GetComponent<BGSound> ();
				playMusic.ManHitPlay();
				
				maleredzombiecanvas = "/Zombie_Character/" + gameObject.name + "/Canvas";
				GameObject Cv = GameObject.Find(maleredzombiecanvas);
				Canvas cas = Cv.GetComponent<Canvas>();
				cas.enabled = true;
				
				// Ten hits of 10 take health from 100 to 0, so the tenth hit also passes the money
				// check below.
				ZombieTakeDamage(10); // hit target amount
				StartCoroutine(disablemaleredzombiecanvas(gameObject));
				
				if(MaleZombieHealth <= 3){

					Vector3 moneyPosition = new Vector3(col.gameObject.transform.position.x + 0.5f, col.gameObject.transform.position.y + 0.3f,
				                                    col.gameObject.transform.position.z);

					GameObject moneyUse = Instantiate(Resources.Load("Money"), moneyPosition, Quaternion.identity) as GameObject;
				}
				
			}
		}	
	}
	
	/// <summary>
	/// Disables the trigger, its collider and wandering while death plays for 3 seconds, then turns
	/// them back on.
	/// </summary>
	IEnumerator DeathDelay(){
		
		zombietrig = "/Zombie_Character/" + gameObject.name + "/ZombieTrigger";
		GameObject z_trigger = GameObject.Find(zombietrig);
		
		z_trigger.GetComponent<zombieTrigger>().enabled = false;
		z_trigger.GetComponent<SphereCollider>().enabled = false;
		
		gameObject.GetComponent<Wander_Zombie>().enabled = false;
		GetComponent<Animation>().Play("death");

		yield return new WaitForSeconds(3);

		z_trigger.GetComponent<zombieTrigger>().enabled = true;
		z_trigger.GetComponent<SphereCollider>().enabled = true;
		
		gameObject.GetComponent<Wander_Zombie>().enabled = true;
		
	}
	
	IEnumerator disablemaleredzombiecanvas(GameObject redmaleZombie){
		yield return new WaitForSeconds(5);
		
		foreach(GameObject gg4 in GameObject.FindGameObjectsWithTag("maleredzombie")){
			// The path uses this object's own name on each pass, so only this zombie's canvas is
			// hidden.
			maleredzombiecanvas = "Zombie_Character/" + gameObject.name + "/Canvas";
			GameObject mgo4 = GameObject.Find(maleredzombiecanvas);
			Canvas cvv = mgo4.GetComponent<Canvas>();
			cvv.enabled = false; 
		}
	}

	public void ZombieTakeDamage(float amount){
		MaleZombieHealth -= amount;
		maleZombieHealthBar.size = MaleZombieHealth / 100;
		if(MaleZombieHealth < 0){
			MaleZombieHealth = 0;
		}else if(MaleZombieHealth > 100){
			MaleZombieHealth = 100;
		}
	}
	
}
