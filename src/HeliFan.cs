using UnityEngine;

public class HeliFan : MonoBehaviour {

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(0f,25.0f,0f);

	}
}
