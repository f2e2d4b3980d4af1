/*
 * Destroys its object on a four-second timer, or at once when it enters a building- or Road-tagged
 * collider.
 */
using UnityEngine;

public class DestroyObject : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		Destroy(gameObject,4);
	}
	public void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "building")
		{
			Destroy(gameObject);
		}
		else if(col.gameObject.tag == "Road")
		{
			Destroy(gameObject);
		}
	}
}
