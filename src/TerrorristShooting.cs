/*
 * Once the shared StartFire flag is set, faces the Player-tagged object and fires a bullet with
 * the ak47 animation.
 */
using UnityEngine;
using System.Collections;

public class TerrorristShooting : MonoBehaviour {

	public static bool StartFire = false;

	public Transform POS;
	public GameObject Bullet;
	int FireTime = 0;
	GameObject Player;

	void Start () {
		Player = GameObject.FindGameObjectWithTag ("Player");
	}

	void Update () {
		if(FireTime == 0 && StartFire)
		{
			StartCoroutine("BulletFire");
			transform.LookAt(Player.transform.position);
		}
	}

	IEnumerator BulletFire()
	{
		GetComponent<Animation>().Play("ak47");
		GameObject go = Instantiate(Bullet,POS.transform.position,POS.transform.rotation) as GameObject;
		go.GetComponent<Rigidbody>().AddForce(go.transform.forward *100 );
		// FireTime stays 1 during the wait, so Update starts no new BulletFire for 1.2 seconds.
		FireTime = 1;
		yield return new WaitForSeconds (1.2f);
		FireTime = 0;
	}
}
