/*
 * Makes a police figure react to a target inside this trigger. The figure turns toward the target,
 * shows its gun and fires a bullet every 1.2 seconds. Within 0.6 units, Update hides the gun,
 * switches the police to punch_2 and turns this collider off. tempPlayerCheck is also read by
 * TerroristContinuePunch.
 */
using UnityEngine;
using System.Collections;

public class TerroristTrigger : MonoBehaviour
{
    GameObject TempPlayer;
    public GameObject police;
    public GameObject gun;
    public Animation policeshooting;
    public GameObject bullet;
    public Transform bulletPOS;
    public float dist;
    int FireTime = 0;
    public bool tempPlayerCheck;
    void Start()
    {
        gun.SetActive(false);
    }
    void Update()
    {

        if (tempPlayerCheck)
        {
            dist = Vector3.Distance(TempPlayer.transform.position, transform.position);
            if (dist < 0.6f)
            {
                gameObject.GetComponent<Collider>().enabled = false;
                gun.SetActive(false);
                Vector3 targetPOS = TempPlayer.transform.position;
                targetPOS.y = transform.position.y;
                police.transform.LookAt(targetPOS);
                police.GetComponent<Animation>().CrossFade("punch_2");
            }
            else
            {
                gameObject.GetComponent<Collider>().enabled = true;
            }
        }
    }
    public void OnTriggerStay(Collider col)
    {
        // && binds tighter than ||, so a Player tag passes alone, while an ENEMY tag needs MeDrive
        // set and the name to match PlayAreaUIControl.DriveName.
        if (col.gameObject.tag == "Player"||col.gameObject.tag == "ENEMY" && PlayAreaUIControl.MeDrive && col.gameObject.name == PlayAreaUIControl.DriveName)
        {
            tempPlayerCheck = true;
            TempPlayer = col.gameObject;
            gun.SetActive(true);
            Vector3 targetPOS = col.gameObject.transform.position;
            targetPOS.y = transform.position.y;
            police.transform.LookAt(targetPOS);
            // FireTime stays 1 while GoBullet waits, so although OnTriggerStay runs every physics
            // step, a shot starts at most once per 1.2 seconds.
            if (FireTime == 0)
            {
                StartCoroutine("GoBullet");
            }
        }
    }
    public void OnTriggerExit(Collider col)
    {
        police.transform.rotation = Quaternion.Euler(0, transform.eulerAngles.y, 0);
        // This check has no name test, so any ENEMY-tagged object leaving while MeDrive is set
        // also clears tempPlayerCheck.
        if (col.gameObject.tag == "Player"||col.gameObject.tag == "ENEMY" && PlayAreaUIControl.MeDrive)
        {
            tempPlayerCheck = false;
            gun.SetActive(false);
           policeshooting.GetComponent<Animation>().Stop("ak47");
        }

    }
    IEnumerator GoBullet()
    {
        policeshooting.GetComponent<Animation>().Play("ak47");
        GameObject go = Instantiate(bullet, bulletPOS.transform.position, bulletPOS.transform.rotation) as GameObject;
        go.GetComponent<Rigidbody>().AddForce(go.transform.forward * 220);
        FireTime = 1;
        yield return new WaitForSeconds(1.2f);
        FireTime = 0;
    }
}
