/*
 * Turns on TerrorristShooting fire once a Player-tagged object enters this trigger.
 */
using UnityEngine;

public class TriggerCheck : MonoBehaviour {

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			TerrorristShooting.StartFire = true;
		}
	}
}
