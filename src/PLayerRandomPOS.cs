/*
 * Places the object at one of four fixed ground positions at startup, keeping its current height.
 */
using UnityEngine;

public class PLayerRandomPOS : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	Vector3 AnimPos1 = new Vector3(-399.02f,transform.position.y,261.71f);
	Vector3 AnimPos2 = new Vector3(-498.8f,transform.position.y,375.5f);
	Vector3 AnimPos3 = new Vector3(-495.8f,transform.position.y,189.79f);
	Vector3 AnimPos4 = new Vector3(-473.9f,transform.position.y,263.8f);
	
	Vector3[] ChangePos = { AnimPos1,AnimPos2,AnimPos3,AnimPos4 };
	// Random.Range with integers excludes the upper bound, so indices 0 to 3 are picked.
	this.transform.position = ChangePos[Random.Range(0,ChangePos.Length)];

	}

	// Update is called once per frame
	void Update () {
	
	}
}
