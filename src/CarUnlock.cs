/*
 * Activates one unlocked vehicle object at start from saved flags. The keys are checked in a fixed
 * order, and only the first whose value is 1 activates its object, so any later unlocked vehicles
 * stay as they are. A missing key reads as 0.
 */
using UnityEngine;

public class CarUnlock : MonoBehaviour {
	public GameObject AmericanCar,GreenCar,OrangeCar,BlueCar,YelloeBike,MotuBike,MonoBike,Helicopter;
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("AmericanCar") == 1)
		{
			AmericanCar.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("GreenCar") == 1)
		{
			GreenCar.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("OrangeCar") == 1)
		{
			OrangeCar.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("BlueCar") == 1)
		{
			BlueCar.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("yellowBike") == 1)
		{
			YelloeBike.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("MotuBike") == 1)
		{
			MotuBike.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("MonoBike") == 1)
		{
			MonoBike.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("Helicopter") == 1)
		{
			Helicopter.SetActive(true);
		}

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
