/*
 * Keyboard input for the helicopters. Every physics step it raises KeyPressed with the flight
 * keys held, an empty array when none is; the listeners (HelicopterController, SpaceYan) ease their
 * stick back toward centre on each call, so the event comes every step.
 * Space/C throttle up/down, W/S forward/back, A/D left/right, Q/E turn left/right.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ControlPanel : MonoBehaviour {

	public event Action<PressedKeyCode[]> KeyPressed;

	void FixedUpdate () {
		List<PressedKeyCode> keys = new List<PressedKeyCode> ();
		if (Input.GetKey (KeyCode.Space))
			keys.Add (PressedKeyCode.SpeedUpPressed);
		if (Input.GetKey (KeyCode.C))
			keys.Add (PressedKeyCode.SpeedDownPressed);
		if (Input.GetKey (KeyCode.W))
			keys.Add (PressedKeyCode.ForwardPressed);
		if (Input.GetKey (KeyCode.S))
			keys.Add (PressedKeyCode.BackPressed);
		if (Input.GetKey (KeyCode.A))
			keys.Add (PressedKeyCode.LeftPressed);
		if (Input.GetKey (KeyCode.D))
			keys.Add (PressedKeyCode.RightPressed);
		if (Input.GetKey (KeyCode.Q))
			keys.Add (PressedKeyCode.TurnLeftPressed);
		if (Input.GetKey (KeyCode.E))
			keys.Add (PressedKeyCode.TurnRightPressed);

		if (KeyPressed != null)
			KeyPressed (keys.ToArray ());
	}
}
