/*
 * Switches a zombie, found at Zombie_Character/ plus this trigger's parent name, between wandering
 * and chasing. While the player, or the enemy named PlayAreaUIControl.DriveName when MeDrive is
 * set, stays inside, wandering stops and the zombie runs at it, attacking within 0.5 units. On
 * exit, wandering resumes at walk pace. The check flag is set when the player enters, cleared when
 * the zombie is close, and set again when it is farther away.
 */
using UnityEngine;
using System.Collections;

public class zombieTrigger : MonoBehaviour
{
    private string zombiechar;
    private bool check;
    private Vector3 tempZombie;
    void Update()
    {

    }
    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            check = true;
       
        }
       
    }

    public void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "Player" || (col.gameObject.tag == "ENEMY" && PlayAreaUIControl.MeDrive && col.gameObject.name == PlayAreaUIControl.DriveName))
        {
            tempZombie = col.transform.position;

            // The path is looked up every frame, so the zombie must be a child of Zombie_Character
            // with the same name as this trigger's parent.
            zombiechar = "Zombie_Character/" + gameObject.transform.parent.gameObject.name;
            GameObject z = GameObject.Find(zombiechar);

            Wander_Zombie wan = z.GetComponent<Wander_Zombie>();
            wan.enabled = false;
           
            z.GetComponent<Animation>().CrossFade("run");

            if (check)
            {
                // The zombie moves 0.4 units per second along its previous facing, then turns only
                // horizontally, because the target's y is replaced by its own.
                z.transform.Translate(Vector3.forward * 0.4f* Time.deltaTime);
                Vector3 tempvec = tempZombie;
                tempvec.y = z.transform.position.y;
                z.transform.LookAt(tempvec);
            }
            float dis = Vector3.Distance(col.transform.position, z.transform.position);
            // At exactly 0.5 neither branch runs, so check keeps its last value.
            if (dis < 0.5f)
            {
				  check = false;
				z.GetComponent<Animation>().Play("attack");
               

            }
            else if (dis > 0.5f)
            {
                check = true;
            }
        
        }
    }
    IEnumerator DelayPunch()
    {
        while (true)
        {
            
            zombiechar = "Zombie_Character/" + gameObject.transform.parent.gameObject.name;
            GameObject z = GameObject.Find(zombiechar);
            z.GetComponent<Animation>().CrossFade("attack");

            yield return new WaitForSeconds(2);
        }
    }
    /// <summary>
    /// Wander_Zombie's speed is reset to 0.2, whatever it was before.
    /// </summary>
    public void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player" || (col.gameObject.tag == "ENEMY" && PlayAreaUIControl.MeDrive && col.gameObject.name == PlayAreaUIControl.DriveName))
        {

            zombiechar = "Zombie_Character/" + gameObject.transform.parent.gameObject.name;
           GameObject z = GameObject.Find(zombiechar);


            Wander_Zombie wan = z.GetComponent<Wander_Zombie>();
            wan.enabled = true;
            wan.speed = 0.2f;
            z.GetComponent<Animation>().CrossFade("walk");

        }
    }

}
