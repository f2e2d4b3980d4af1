/*
 * The helicopter camera on FolowCamera. ChangeHeliCam makes HelicopterModel the target and puts
 * the camera behind it at once; LateUpdate then eases it toward offset, turned with the target's
 * heading only, and keeps it looking at the target.
 */
using UnityEngine;

public class FollowTargetCamera : MonoBehaviour {

	public Transform target;
	/// <summary>
	/// Camera place relative to the target: up and behind, turned by the target's yaw.
	/// </summary>
	public Vector3 offset = new Vector3 (0f, 4f, -12f);
	public float followSpeed = 5f;

	void LateUpdate () {
		if (!target)
			return;

		transform.position = Vector3.Lerp (transform.position, WantedPosition (), followSpeed * Time.deltaTime);
		transform.LookAt (target);
	}

	Vector3 WantedPosition () {
		return target.position + Quaternion.Euler (0f, target.eulerAngles.y, 0f) * offset;
	}

	public void ChangeHeliCam () {
		GameObject heli = GameObject.Find ("HelicopterModel");
		if (heli) {
			target = heli.transform;
			transform.position = WantedPosition ();
			transform.LookAt (target);
		}
	}
}
