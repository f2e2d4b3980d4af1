/*
 * On the first trigger contact with an Attach-tagged collider, parents that collider's root object
 * under this truck's root. It then toggles the truck controller's mobileController off and on and
 * calls StratM on the trailer. oneTimeCall blocks any later attach.
 */
using UnityEngine;

public class AttechTrailer : MonoBehaviour {

	private GameObject Truck;
	private bool oneTimeCall;
	void Start () {
		Truck = transform.root.gameObject;
		oneTimeCall = true;
	}

	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Attach" && oneTimeCall) {
			GameObject GO = other.transform.root.gameObject;
			GO.transform.parent=Truck.transform;
			Truck.GetComponent<RCCCarControllerV2>().mobileController=false;
			Truck.GetComponent<RCCCarControllerV2>().mobileController=true;
			GO.transform.GetComponent<RCCTruckTrailer>().StratM();
			oneTimeCall=false;
			Debug.Log ("Attach");
		}
	}
}
