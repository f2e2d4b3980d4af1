/*
 * Holds a car locked on a transport truck until all its wheels rest on ParkPlace-tagged ground,
 * then releases it. Start adds convex MeshColliders to R, freezes truck and trailer physics,
 * disables the trailer's box collider, detaches CarPlane and plays the gate animation. Each frame,
 * gethited counts wheels on ParkPlace. When all wheels are on it, SetControlToTruck undoes this
 * setup, closes the gate, shows Car, notifies Hero for Car_2 and Car_3, and destroys this object.
 */
using UnityEngine;

public class Truck2 : MonoBehaviour {

	public Transform[] R;
	public GameObject MainTruck;
	public Transform Trailer;
	public GameObject CarPlane;
	public WheelCollider[] WheelColl;
	public WheelHit[] WheelCollHit;
	public PlayArea PA;
	public Animation OpenGate;
	public GameObject Car;
	public GameObject OtherCar;
	private bool hited=true;

	// Use this for initialization
	void Start () {
		// One hit slot per wheel, so that GetGroundHit can write into the slot with the same
		// index.
		WheelCollHit = new WheelHit[WheelColl.Length];
		Car.SetActive (false);
		OpenGate.Play ("TrollyAnimation");
		foreach (Transform child in R) {
			MeshCollider mesh = child.gameObject.AddComponent<MeshCollider>();
			mesh.convex = true;
		}
		Trailer.GetComponent<Rigidbody> ().isKinematic = true;
		Trailer.GetComponent<BoxCollider> ().enabled = false;
		MainTruck.GetComponent<Rigidbody> ().isKinematic = true;
		Trailer.GetComponent<Rigidbody> ().isKinematic = true;	
		CarPlane.SetActive (true);	
		// Unparenting keeps CarPlane at its world position when its former parent moves.
		CarPlane.transform.parent = null;
	}
	
	// Update is called once per frame
	void Update () {
		gethited ();

	}

	void gethited(){
		int checkhit = 0;
		for (int i=0; i<WheelColl.Length; i++) {
			if(WheelColl[i].GetGroundHit(out WheelCollHit[i])){
				if (WheelCollHit [i].collider.gameObject.tag == "ParkPlace") {
					checkhit+=1;
				}
			}
		}
		// hited makes SetControlToTruck run once per full contact. It is set again as soon as any
		// wheel leaves ParkPlace.
		if (checkhit == WheelColl.Length) {if(hited){
				PlayerPrefs.SetInt("CarPark",PlayerPrefs.GetInt("CarPark")+1);
				SetControlToTruck();
				hited=false;
			}
						} else {
					hited=true;
			}

	}

	void SetControlToTruck(){
		foreach (Transform child in R) {
			Destroy(child.gameObject.GetComponent<MeshCollider>());
		}
		Trailer.GetComponent<Rigidbody> ().isKinematic = false;
		Trailer.GetComponent<BoxCollider> ().enabled = true;
		MainTruck.GetComponent<Rigidbody> ().isKinematic = false;
		Destroy (CarPlane);
		OpenGate.Play("TrollyClose");
		Car.SetActive(true);
		if (gameObject.name == "Car_3" || gameObject.name == "Car_2") {
			GameObject go= GameObject.Find("CITY");
			if(go){
				Hero ho=go.GetComponent<Hero>();
				if(ho){
					ho.HeroTakeClick();
					if (gameObject.name == "Car_3") {
						// Only Car_3 turns on OtherCar, and only when CITY holds a Hero.
						OtherCar.SetActive (true);
					}
				}
			}
		}
		Destroy (this.gameObject);

	}

}
