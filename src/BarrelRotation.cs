/*
 * Spins the object about its local Z axis, easing speed toward maxSpeed while the static flag on
 * is set, else toward zero.
 */
using UnityEngine;

public class BarrelRotation : MonoBehaviour {
	public float speed;
	public static bool on;
	public float maxSpeed = 2000;
	public float acceleration = 1f;
	
	void Update () {
		
		if (on) {
			speed = Mathf.Lerp (speed, maxSpeed,Time.deltaTime*acceleration);
		}
		else {
			speed = Mathf.Lerp (speed, 0,Time.deltaTime*acceleration);;
		}
		
		transform.Rotate (0, 0, speed * Time.deltaTime);
		
	}
}
