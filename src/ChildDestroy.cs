/*
 * A breakable part of a vehicle body. HeadParent calls ItsMe on a hard hit; the first call knocks
 * the part off the body and removes it 5 s later, later calls do nothing.
 */
using UnityEngine;

public class ChildDestroy : MonoBehaviour {

	public int Check = 0;

	public void ItsMe () {
		if (Check == 0) {
			Check = 1;
			transform.parent = null;
			Destroy (gameObject, 5f);
		}
	}
}
