// Stands in for the car kit's player car controller (RCCCarControllerV2): holds the flags and rear
// wheel colliders that the game's scripts set; no vehicle physics.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {

	public bool mobileController;
	public bool isSteeringUnable;
	public bool isFlying;

	public WheelCollider RearLeftWheelCollider;
	public WheelCollider RearRightWheelCollider;

}
