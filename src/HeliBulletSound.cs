/*
 * Compares a colliding object's tag with "ENEMY"; a match runs an empty branch.
 */
using UnityEngine;

public class HeliBulletSound : MonoBehaviour {

	public HeliBulletSound()
	{
	}

	public void OntriggerEnter(Collider col) { 

		if (col.gameObject.tag == "ENEMY") { 


		}
		
	}

}
