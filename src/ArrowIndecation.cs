/*
 * Points a guide arrow at the active parking spot. After 0.4 s, startCall finds the ParkPlace1 and
 * ParkPlace2 targets and hides the carCompleteHuman walker. From 0.5 s, startUpdate turns the
 * arrow each frame toward ParkPlace1 while it is active, otherwise toward ParkPlace2. Once both
 * are inactive, it shows the walker once and starts its walk.
 */
using UnityEngine;
using System.Collections;

public class ArrowIndecation : MonoBehaviour {

	public Transform destination1;
	public Transform destination2;
	private GameObject missionCompleteWalk;
	private bool onetime=true; 
	// Use this for initialization
	void Start () {
		StartCoroutine ("startCall");
		StartCoroutine ("startUpdate");
	}
	IEnumerator startCall(){
		yield return new WaitForSeconds (0.4f);
		GameObject go = GameObject.FindGameObjectWithTag ("ParkPlace1");
		destination1=go.transform;
		go = GameObject.FindGameObjectWithTag ("ParkPlace2");
		destination2=go.transform;
		missionCompleteWalk =  GameObject.FindGameObjectWithTag ("carCompleteHuman");

		if (missionCompleteWalk) {
			missionCompleteWalk.SetActive (false);
				}
			}
	IEnumerator startUpdate(){
		// The extra 0.1 s lets startCall assign both destinations before the loop reads them.
		yield return new WaitForSeconds (0.5f);
		while (true) {
			// WaitForSeconds(0) yields for one frame, so the loop runs once per frame.
			yield return new WaitForSeconds (0);
			if (destination1.gameObject.activeSelf) {
				transform.LookAt (destination1.transform);
			} else if (destination2.gameObject.activeSelf) {
				transform.LookAt (destination2.transform);
			} else if (onetime) {
					if(missionCompleteWalk){
						missionCompleteWalk.SetActive(true);
						missionCompleteWalk.GetComponent<BusStopGirlWalking>().callWalkinggirl();
						onetime=false;
					}
			}
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
