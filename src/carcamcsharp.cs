/*
 * Follow camera for the car that EnableDisable hands it in car. Each LateUpdate it turns toward
 * the car's heading and height with damping, stays distance behind and height above the car, and
 * looks at it. Nothing happens while car is unset.
 */
using UnityEngine;

public class carcamcsharp : MonoBehaviour {

	public Transform car;
	public float distance = 6.4f;
	public float height = 1.4f;
	public float rotationDamping = 3f;
	public float heightDamping = 2f;

	void LateUpdate () {
		if (!car)
			return;

		float wantedAngle = car.eulerAngles.y;
		float wantedHeight = car.position.y + height;

		float currentAngle = Mathf.LerpAngle (transform.eulerAngles.y, wantedAngle, rotationDamping * Time.deltaTime);
		float currentHeight = Mathf.Lerp (transform.position.y, wantedHeight, heightDamping * Time.deltaTime);

		Quaternion currentRotation = Quaternion.Euler (0f, currentAngle, 0f);
		Vector3 pos = car.position - currentRotation * Vector3.forward * distance;
		pos.y = currentHeight;
		transform.position = pos;
		transform.LookAt (car);
	}
}
