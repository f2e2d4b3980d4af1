/*
 * Lets an officer attack whatever enters its trigger sphere. While the player, or the car the
 * player is driving, stays inside, the officer stops wandering, turns to face it, shows the gun
 * and fires at most one bullet every 1.2 seconds. Update then measures the distance to the target
 * recorded by the trigger callbacks, and inside 0.6 units it hides the gun and plays a punch with
 * the hand collider switched on.
 */
using System.Collections;
using UnityEngine;

public class PoliceShootTrigger : MonoBehaviour
{
    GameObject TempPlayer;

	public GameObject police;
    public GameObject gun;
	public Animation policeshooting;
	public GameObject bullet;
	public Transform bulletPOS;
    public float dist;
	private int FireTime = 0;
	public bool tempPlayerCheck;
    private string policeHand;

	void Start ()
	{
		gun.SetActive (false);
		policeHand = "Police_Character/" + police.gameObject.name + "/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand";
		GameObject Hand = GameObject.Find(policeHand);
		Hand.GetComponent<Collider>().enabled = false;
	}
	
	void Update ()
	{
        if (tempPlayerCheck == true)
        {
            dist = Vector3.Distance(TempPlayer.transform.position, transform.position);
            if (dist < 0.6f)
            {
                // Turning off this trigger collider stops OnTriggerStay while punching, so no
                // bullets are started at point-blank range until the target is 0.6 units or more
                // away again.
                gameObject.GetComponent<Collider>().enabled = false;
                gun.SetActive(false);
                Vector3 Dest = TempPlayer.transform.position;
                Dest.y = (transform.position.y);
                police.transform.LookAt(Dest);
                police.GetComponent<Animation>().CrossFade("punch_2");
                GameObject Hand = GameObject.Find(policeHand);
                Hand.GetComponent<Collider>().enabled = true;
            }
            else
            {
                gameObject.GetComponent<Collider>().enabled = true;
                GameObject Hand = GameObject.Find(policeHand);
                Hand.GetComponent<Collider>().enabled = false;
            }
        }
	}

    public void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "Player" || (col.gameObject.tag == "ENEMY" && PlayAreaUIControl.MeDrive && col.gameObject.name == PlayAreaUIControl.DriveName))
        {

            tempPlayerCheck = true;
            TempPlayer = col.gameObject;
            gun.SetActive (true);
            Wander_Police wp = police.GetComponent<Wander_Police>();
            wp.enabled = false;
            Vector3 dir = (col.gameObject.transform.position);
            dir.y = (transform.position.y);
            police.transform.LookAt(dir);

            // OnTriggerStay runs every physics step; FireTime stays 1 for the 1.2 seconds that
            // GoBullet waits, so only one coroutine starts per interval.
            if (FireTime == 0)
            {
                StartCoroutine("GoBullet");
            }
        
        }
    }

    public void OnTriggerExit(Collider col)
    {
        police.transform.rotation = Quaternion.Euler(0, transform.eulerAngles.y, 0);
        if (col.gameObject.tag == "Player" || (col.gameObject.tag == "ENEMY" && PlayAreaUIControl.MeDrive && col.gameObject.name == PlayAreaUIControl.DriveName))
        {
            tempPlayerCheck = false;
            gun.SetActive (false);
            Wander_Police wp = police.GetComponent<Wander_Police>();
            policeshooting.GetComponent<Animation>().Stop("pistol");
            policeshooting.GetComponent<Animation>().Play("walk");
            wp.enabled = true;
        }
    }

    IEnumerator GoBullet()
    {
        policeshooting.GetComponent<Animation>().Play("pistol");
        GameObject bu = Instantiate(bullet, bulletPOS.transform.position, bulletPOS.transform.rotation) as GameObject;
        bu.GetComponent<Rigidbody>().AddForce(bu.transform.forward * 130f);
        FireTime = 1;
        yield return new WaitForSeconds(1.2f);
        FireTime = 0;
    }

}
