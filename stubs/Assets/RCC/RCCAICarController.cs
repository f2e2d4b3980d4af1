// Stands in for the car kit's AI car controller (RCCAICarController): no vehicle physics; each Update
// it moves the car straight toward its target at maximumSpeed (world units per second), and its first
// collision with the target sets oneTimeCollision.
using UnityEngine;

public class RCCAICarController : MonoBehaviour {

	public Transform target;
	public bool OnPath;
	public float maximumSpeed;
	public bool oneTimeCollision;

	void Update () {
		if (target == null)
			return;
		transform.position = Vector3.MoveTowards (transform.position, target.position, maximumSpeed * Time.deltaTime);
	}

	void OnCollisionEnter (Collision collision) {
		if (target != null && collision.gameObject.transform.root == target.root)
			oneTimeCollision = true;
	}

}
