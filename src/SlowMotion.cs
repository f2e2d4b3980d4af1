/*
 * When a collider whose parent is tagged PlayerCar leaves this trigger, the camera switches to
 * front view, time slows to 0.4 and a stunt counter saved in PlayerPrefs goes up by one.
 */
using UnityEngine;
using System.Collections;

public class SlowMotion : MonoBehaviour {
	GameObject car;
	RMCRealisticMotorcycleController RCCV2;
	GameObject cam;
	CamHandle CCS;
	// Use this for initialization
	void Start () {
		car = GameObject.FindWithTag ("PlayerCar");
		if (car)
		{
			RCCV2 = car.GetComponent<RMCRealisticMotorcycleController>();
        }
		cam=GameObject.Find("CarCamera");
		if(cam)
		{
		CCS=cam.GetComponent<CamHandle>();
		}
	}
	
	void OnTriggerExit (Collider other) {
		if (other.gameObject.transform.parent != null && other.gameObject.transform.parent.gameObject.tag=="PlayerCar")
		{
			CCS.camfront=true;
			Time.timeScale=0.4f;
			StartCoroutine("stopSlowMotion");

			if(other.gameObject.transform.parent.gameObject.name=="FlyingBike")
			{
				// A missing key reads as 0, so the first stunt stores 1.
				PlayerPrefs.SetInt("BikeStunt",PlayerPrefs.GetInt("BikeStunt")+1);
			}
			else
			{
				PlayerPrefs.SetInt("CarStunt",PlayerPrefs.GetInt("CarStunt")+1);
			}
		}
	}
	IEnumerator stopSlowMotion(){
		// WaitForSeconds counts scaled time, so at a time scale of 0.4 this wait lasts about 2 /
		// 0.4 = 5 real seconds.
		yield return new WaitForSeconds(2);
		Time.timeScale=1;
		CCS.camfront=false;
	
	}
}
