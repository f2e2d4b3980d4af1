using UnityEngine;

public class Destroy_PoliceBullet : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		Destroy (gameObject, 1f);
	}
}
