// Stands in for the joystick kit's base controller (CNAbstractController): touch1 says whether the
// joystick is being touched; the host (tests) sets it, PlayerAnimationControl reads it.
using UnityEngine;

public class CNAbstractController : MonoBehaviour {

	public static bool touch1;

}
