/*
 * Checkpoint trigger. When a PlayerCar-tagged collider, or a collider whose parent has that tag,
 * enters, it beeps through BGSound, hides itself, and adds one to flyCheckPointCount on CITY's
 * CarLevelManage. A direct hit from FlyingBike also raises BikeCheckPoint in PlayerPrefs, and one
 * from HelicopterModel also raises HelicheckPoint.
 */
using UnityEngine;

public class FlyCheckPoint : MonoBehaviour {

	private GameObject flyCar;
	public Transform checkPoint;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "PlayerCar") {
				
			GameObject go = GameObject.Find ("ForSound");
			if(go){
				BGSound bsgs=go.GetComponent<BGSound>();
				bsgs.BeepSoundPlay();
			}
			// Hiding the checkpoint right away stops later contacts from counting it again.
			this.gameObject.SetActive(false);
			GameObject Levelmanager = GameObject.Find("CITY");
			if (Levelmanager) {
				CarLevelManage clm= Levelmanager.GetComponent<CarLevelManage>();
				if(clm){
					clm.flyCheckPointCount+=1;
				}
			}
			if (other.gameObject.name == "FlyingBike") {
					PlayerPrefs.SetInt ("BikeCheckPoint", PlayerPrefs.GetInt ("BikeCheckPoint") + 1);
				}
		
			if(other.gameObject.name=="HelicopterModel"){
				
				CarLevelManage clm= Levelmanager.GetComponent<CarLevelManage>();
				if(clm){
					clm.HelicheckPoint+=1;
				}
			}
		}
		// This covers vehicles whose collider sits on a child of the tagged object.
		else if (other.transform.parent != null && other.transform.parent.gameObject.tag == "PlayerCar") {
			GameObject go = GameObject.Find ("ForSound");
			if(go){
				BGSound bsgs=go.GetComponent<BGSound>();
				bsgs.BeepSoundPlay();
			}
			this.gameObject.SetActive(false);
			GameObject Levelmanager = GameObject.Find("CITY");
			if (Levelmanager) {
				CarLevelManage clm= Levelmanager.GetComponent<CarLevelManage>();
				if(clm){
					clm.flyCheckPointCount+=1;
				}
			}
		}
	}
}
