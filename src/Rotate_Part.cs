using UnityEngine;

public class Rotate_Part : MonoBehaviour {

	private Transform Player;
	// Use this for initialization
	void Start () {
		Player = GameObject.FindWithTag("Player").transform;
	}
	
	// Update is called once per frame
	void Update () {
		if (Police_Level_Tank_Script.TankBlast == 0) {
			Vector3 targetPostition = new Vector3 (Player.position.x, 
		                                 this.transform.position.y, 
		                                 Player.position.z);
			this.transform.LookAt (targetPostition);
		
				}
	}
}
