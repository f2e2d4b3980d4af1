/*
 * Guides the player through a chain of checkpoints. Only Check_Point[Point] is active, and the
 * Main_Player arrow points at Collect_Point[Point] until Point reaches 21 and at the object named
 * Turrent after that; reaching Point 14 sets Run_Helicopter.Helicopter_Start.
 */
using UnityEngine;

public class Check_Point_Collect : MonoBehaviour {
	
	public GameObject[] Check_Point;
	public GameObject[] Collect_Point;
	public int Point;

	void Start () {
		Point = 0;
		for (int i = 0; i < Check_Point.Length; i++) {
			Check_Point [i].SetActive (false);
		}
		Check_Point [Point].SetActive (true);
	}

	void Update () {
		if (Point < 21) {
			GameObject Arrow = GameObject.Find ("Main_Player/Arrow");
			Arrow.transform.LookAt (Collect_Point [Point].transform);


		} else {
			GameObject Area53 = GameObject.Find ("Turrent");
			GameObject Arrow = GameObject.Find ("Main_Player/Arrow");
			Arrow.transform.LookAt (Area53.gameObject.transform);
		}
		if (Point == 14) {
			Run_Helicopter.Helicopter_Start = 1;
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Check_Point") {
			for (int i = 0; i < Check_Point.Length; i++) {
				Check_Point [i].SetActive (false);
			}

			// At Point 21 a trigger only deactivates every checkpoint, so none is shown after the
			// last.
			if(Point<21){
				Point++;
				Check_Point [Point].SetActive (true);
			}
		}
	}
}
