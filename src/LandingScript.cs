/*
 * Logs a message each time this object's collider starts touching another.
 */
using UnityEngine;

public class LandingScript : MonoBehaviour {
	
	void OnCollisionEnter (Collision col) {
		Debug.Log ("Landing");
	}
}
