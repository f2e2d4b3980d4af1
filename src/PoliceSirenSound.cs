/*
 * Plays the siren clip at this object's position when the scene starts and every 13 seconds after.
 * Each coroutine starts the next one before it ends.
 */
using UnityEngine;
using System.Collections;

public class PoliceSirenSound : MonoBehaviour {

	public AudioClip policeSirenSound;
	
	// Use this for initialization
	void Start () {
		StartCoroutine ("PoliceSound");
	}
	IEnumerator PoliceSound(){
		// PlayClipAtPoint plays at a fixed world position, so the sound does not follow a moving
		// object.
		AudioSource.PlayClipAtPoint (policeSirenSound, transform.position,1);
		yield return new WaitForSeconds (13);
		StartCoroutine (PoliceSound ());
	}
}
