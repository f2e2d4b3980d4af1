/*
 * The flight keys ControlPanel reports in its KeyPressed event.
 */
public enum PressedKeyCode {
	SpeedUpPressed,
	SpeedDownPressed,
	ForwardPressed,
	BackPressed,
	LeftPressed,
	RightPressed,
	TurnLeftPressed,
	TurnRightPressed
}
