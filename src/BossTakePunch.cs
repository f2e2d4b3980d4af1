/*
 * Plays the receive-punch animation on Boss-tagged colliders entering this trigger.
 */
using UnityEngine;

public class BossTakePunch : MonoBehaviour 
{

	public void OnTriggerEnter(Collider col)

{
		if (col.gameObject.tag == "Boss") {

			col.GetComponent <Animation>().CrossFade("receive_punch");
		}
	}

}
