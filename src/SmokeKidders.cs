/*
 * Places a smoke effect at the contact point of one wheel collider each frame. The smoke turns on
 * only while that wheel slips sideways at speed, and only after collision1 has allowed skidding;
 * notCollision1 withdraws that permission.
 */
using UnityEngine;

public class SmokeKidders : MonoBehaviour {

	public GameObject smokePrefab;

	public WheelCollider coras;
	RaycastHit hit;
	private Vector3 colliderCenterPoint;

	private WheelHit corasGroundHit;

	bool checkSkid;

	private float currentSpeed;

	// Use this for initialization
	void Start () {
		smokePrefab.gameObject.SetActive (false);
	}

	// Update is called once per frame
	void Update () {
	
		colliderCenterPoint = coras.transform.TransformPoint (coras.center);

		// Speed figure from radius times rpm; e.g. radius 0.4 and 100 rpm give 6*0.4*100*60/400 =
		// 36, well above the threshold of 5.
		currentSpeed = 6f * coras.radius * coras.rpm * 60f / 400f * 1f;

		//全く空中にない可能性
		if (Physics.Raycast (colliderCenterPoint, -coras.transform.up, out hit, 
		                     coras.suspensionDistance + coras.radius) && coras.GetComponent<Collider>()) {
			transform.position = hit.point + coras.transform.up * coras.radius;
		} else {
			//最低限空中に持っていく
			transform.position = colliderCenterPoint - coras.transform.up * coras.suspensionDistance;
		}

		coras.GetGroundHit (out corasGroundHit);

		// When checkSkid is false in this branch, the smoke is turned off.
		if (Mathf.Abs (corasGroundHit.sidewaysSlip) > 0.02 && currentSpeed > 5) {
			if (checkSkid) {
				smokePrefab.gameObject.SetActive (true);
			} else {
				smokePrefab.gameObject.SetActive (false);
			}
		} else if (Mathf.Abs (corasGroundHit.sidewaysSlip) <= 7.5) {
			smokePrefab.gameObject.SetActive (false);
		} else if (!checkSkid) {
			smokePrefab.gameObject.SetActive (false);
		} else {
			smokePrefab.gameObject.SetActive (false);
		}
		
	}

	public void collision1() {
		checkSkid = true;
	}

	public void notCollision1() {
		checkSkid = false;
	}
		
}
