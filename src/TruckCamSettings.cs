/*
 * While a PlayerCar-tagged collider is inside this trigger, it lowers the CarCamera CamHandle
 * height to 0.7 and sets getStarted. On exit it restores 1.3 and clears getStarted.
 */
using UnityEngine;

public class TruckCamSettings : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "PlayerCar") {

			GameObject go=GameObject.Find("CarCamera");
			if(go){
				CamHandle ch = go.GetComponent<CamHandle>();
				if(ch){
					ch.height=0.7f;
					ch.getStarted=true;
				}
			}
		}
	}
	void OnTriggerExit(Collider other){
		if (other.gameObject.tag == "PlayerCar") {
			
			GameObject go=GameObject.Find("CarCamera");
			if(go){
				CamHandle ch = go.GetComponent<CamHandle>();
				if(ch){
					ch.height=1.3f;
					ch.getStarted=false;
				}
			}
		}
	}
}
