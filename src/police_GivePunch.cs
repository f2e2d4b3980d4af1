/*
 * Applies a punch's damage to the player or, for Enemy-tagged objects, to the Boss when one
 * exists.
 */
using UnityEngine;

public class police_GivePunch : MonoBehaviour
{

    public void OnTriggerEnter(Collider col)
    {
        GameObject G = GameObject.Find("Main_Player");
        PlayerDamage R = G.GetComponent<PlayerDamage>();

        if (col.gameObject.tag == "Player")
        {
            col.GetComponent<Animation>().CrossFade("receive_punch");
            // Damage falls as ShieldPower rises: 0.5 gives 51, and an unset value reads as 0 and
            // gives 101.
            R.TakeDamage(101 - PlayerPrefs.GetFloat("ShieldPower") * 100);
        }
        else if (col.gameObject.tag == "Enemy")
        {
            col.GetComponent<Animation>().CrossFade("receive_punch");
			GameObject bs = GameObject.Find("Boss");
			if(bs){
				BossHealth B = bs.GetComponent<BossHealth>();
				B.BossTakeDamage(4);
			}
        }
    }
}
