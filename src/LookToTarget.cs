/*
 * Turns this object every frame so its forward axis points at the boss.
 */
using UnityEngine;

public class LookToTarget : MonoBehaviour {

	public Transform boss;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt(boss.transform.position);
	}
}
