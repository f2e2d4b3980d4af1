/*
 * Turns this wheel mesh to match its collider, adding the steer angle and an accumulated spin
 * angle.
 */
using UnityEngine;

public class WheelAlignment : MonoBehaviour {
	
	public WheelCollider correspondingCollider;

	public float rotationValue;
	
	RaycastHit hit;

	private WheelHit correspondingGroundHit;

	private Vector3 wheelPos;
	public float tresHold = 0.55f;


	// Update is called once per frame
	void Update () {

		transform.rotation = correspondingCollider.transform.rotation * Quaternion.Euler (rotationValue, 
		                     correspondingCollider.steerAngle, 0);


		// rpm * 6 is degrees per second, since one rpm is 360 degrees per 60 seconds; 100 rpm adds
		// 600 a second.
		rotationValue += correspondingCollider.rpm * 6  * Time.deltaTime;
		
		
	}


	
	
}
