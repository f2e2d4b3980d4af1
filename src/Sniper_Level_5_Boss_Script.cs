using UnityEngine;

public class Sniper_Level_5_Boss_Script : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Police_Punch") {
			
			GetComponent<Animation>().CrossFade("receive_punch");
		}
	}
}
