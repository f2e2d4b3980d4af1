/*
 * Walks a character along waypoints taken from pathGroup once callWalkinggirl is called. Update
 * steers toward path[curentObj], and GetSteer advances the index whenever the character comes
 * within distance of it. After the last point, it hides the character and ParkPlace1, shows the
 * hero's bike item if DESERT_ChoosedVehicle is 19, and resets the index.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BusStopGirlWalking : MonoBehaviour {

	public float distance;
	private List<Transform> path;
	public float speed = 2.0f;
	public Transform pathGroup;
	public int curentObj;
	public bool Walk = true;
	private GameObject parkplace1;

	void Start () {
		Walk = false;
		GetPath ();
		parkplace1 = GameObject.FindGameObjectWithTag ("ParkPlace1");
	}

	public void callWalkinggirl(){
		StartCoroutine ("idleThenRun");
	}
	IEnumerator idleThenRun(){
		yield return new WaitForSeconds (0.1f);
		Walk = true;
		GetComponent<Animation> ().Play ("walk");
		GetComponent<Animation> ().Stop ("Idle");
	}

	void GetPath (){
		// The list holds pathGroup and its descendants in hierarchy order. Only this walker's own
		// transform is left out.
		Transform[] allChildren = pathGroup.GetComponentsInChildren<Transform> ();
		
		path = new List<Transform> ();
		foreach (Transform child in allChildren) {
			if (child != transform) {
								path.Add (child);
						}
				}
	}

	void GetSteer (){
		float dist = Vector3.Distance (transform.position, path [curentObj].position);
		if (dist < distance) {
						curentObj++;
				}
		if (curentObj >= path.Count) {
			// Deactivation stops Update, so the index reset to 0 only matters if the object is
			// activated again.
			gameObject.SetActive(false);
			parkplace1.SetActive(false);
			GameObject go = GameObject.Find("CITY");
			if(go){
				Hero hr = go.GetComponent<Hero>();
				if(hr){
					if (PlayerPrefs.GetInt ("DESERT_ChoosedVehicle") == 19) {
						hr.bikeHeroItem.SetActive(true);
					}
				}	
							}
						curentObj = 0;
			
				}
		}

	// Update is called once per frame
	void Update () {
		if (Walk) {
						GetSteer ();
						// At 60 fps the Slerp factor is about 0.16, which gives a point between
						// here and the waypoint in the same direction. Translate then moves speed
						// units per second along forward.
						transform.LookAt (Vector3.Slerp (transform.position, path [curentObj].position, 10 * Time.deltaTime));
						transform.Translate (Vector3.forward * Time.deltaTime * speed);
				}
	}
}
