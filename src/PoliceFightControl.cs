/*
 * Tracks one officer's health and reacts to being run over or killed. A collision with the car the
 * player is driving deals 4 damage, shows the health canvas, plays a hit sound, and knocks the
 * officer down for 3 seconds by turning off wandering and the shooting trigger. Update polls
 * health every frame; at 2 or less it plays the death clip, freezes the body, turns off its
 * colliders and the punching hand's collider, adds to both kill counters and destroys the object 3
 * seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI; 

public class PoliceFightControl : MonoBehaviour {

    public float policehealth;
    public Scrollbar policeHealthBar;
    public Canvas policeHealthcanvas;
    private string police;
    private string policecanvas;
    private string policeTrigger;

    private void Start() {

        // Hides every officer's health canvas at start; the path expects each police-tagged object
        // to sit directly under a root object named Police_Character.
        foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("police")) {
            policecanvas = "/Police_Character/" + enemy.name + "/Canvas";
            GameObject gm1 = GameObject.Find(policecanvas);
            Canvas cv1 = gm1.GetComponent<Canvas>();
            cv1.enabled = false;
        }
    }
	void Update () {

	    if(policehealth <= 2)
	    {
	        police = "Police_Character/" + gameObject.name + "/policeTrigger";
	        GameObject PT = GameObject.Find(police);
            if(PT.GetComponent<PoliceTrigger>())
            { 
	        PT.GetComponent<PoliceTrigger>().tempPlayerCheck = false;
            }
            gameObject.GetComponent<Animation>().Stop();		
            gameObject.GetComponent<Animation>().Play("death");
			// Freezing position and rotation and turning off gravity, together with the capsule
			// collider being disabled below, keeps the body in place while the death clip plays.
			gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePosition;
			gameObject.GetComponent<Rigidbody>().useGravity = false;
            Wander_Police wn = gameObject.GetComponent<Wander_Police>();
            wn.enabled = false;
            gameObject.GetComponent<CapsuleCollider>().enabled = false;
            PT.GetComponent<SphereCollider>().enabled = false;
            
            police = "Police_Character/" + gameObject.name + "/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand";
            GameObject Hand = GameObject.Find(police);
            Hand.GetComponent<SphereCollider>().enabled = false;

		    PlayerPrefs.SetInt("PoliceKill", PlayerPrefs.GetInt("PoliceKill") + 1);
		    GameHandle.KILL_TARGET++;
            // Raising health to 3 lifts it above the threshold, so this block runs once and the
            // kill is counted once, even though the object lives 3 more seconds.
            policehealth = 3;
            Destroy (gameObject,3);

        }

	}
    
    public void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "ENEMY" && PlayAreaUIControl.MeDrive && col.gameObject.name == PlayAreaUIControl.DriveName)
        {
            // The death clip here acts as a knockdown: DeathDelay restores wandering and the
            // shooting trigger after 3 seconds.
            StartCoroutine(DeathDelay());
            policecanvas = "Police_Character/" + gameObject.name + "/Canvas";
            GameObject gm1 = GameObject.Find(policecanvas);
            Canvas cv1 = gm1.GetComponent<Canvas>();
            cv1.enabled = true;
            GameObject Go = GameObject.Find("ForSound");
            BGSound Play = Go.GetComponent<BGSound>();
            Play.ManHitPlay();

            
            StartCoroutine(disablepolicecanvas(gameObject));
            policeTakeDamage(4f);
        }
    }

   
    IEnumerator DeathDelay()
    {
        policeTrigger = "Police_Character/" + gameObject.name + "/policeTrigger";
        GameObject Trigger = GameObject.Find(policeTrigger);
        Trigger.GetComponent<PoliceShootTrigger>().enabled = false;
        Trigger.GetComponent<SphereCollider>().enabled = false;
        gameObject.GetComponent<Wander_Police>().enabled = false; 
        gameObject.GetComponent<Animation>().Play("death");
        yield return new WaitForSeconds(3f);
        Trigger.GetComponent<PoliceShootTrigger>().enabled = true;
        gameObject.GetComponent<Wander_Police>().enabled = true;
        Trigger.GetComponent<SphereCollider>().enabled = true;
    }

    IEnumerator disablepolicecanvas(GameObject temppolice)
    {
        yield return new WaitForSeconds(5f);
        foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("police"))
        {
            if (enemy != temppolice) continue;
            policecanvas = "/Police_Character/" + enemy.name + "/Canvas";
            GameObject gmo3 = GameObject.Find(policecanvas);
            Canvas cvv = gmo3.GetComponent<Canvas>();
            cvv.enabled = false;
        }
    }

    public void policeTakeDamage(float amount)
    {
        policehealth -= amount;
        // Health runs from 0 to 100 and maps onto the bar's 0 to 1 size, so 50 minus 4 gives 46
        // and a size of 0.46; the clamp runs after the bar is set.
        policeHealthBar.size = policehealth / 100f;
        if (policehealth < 0f)
          policehealth = 0f;
        else if (policehealth > 100f)
            policehealth = 100f;
    }
    
}
