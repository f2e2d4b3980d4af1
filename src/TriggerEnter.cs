/*
 * On each drivable vehicle's TriggerObject. Hero's CarTakeClick calls clickOnUserButton when the
 * player gets in; Hero itself then tags the vehicle PlayerCar, shows the steering and switches the
 * camera. This starts the engine sound, which HeroTakeClick stops when the player gets out.
 */
using UnityEngine;

public class TriggerEnter : MonoBehaviour {

	public void clickOnUserButton () {
		GameObject soundObj = GameObject.Find ("ForSound");
		BGSound bgSound = soundObj.GetComponent<BGSound> ();
		bgSound.StartCarEngineSound ();
	}
}
