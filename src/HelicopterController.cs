/*
 * Flies a rigidbody helicopter from two input paths. Key events from ControlPanel arrive in
 * OnKeyPressed, while on-screen buttons set flags through the ...ByJalrolix1/2 pairs, and
 * JalrolixUpdate reads those flags every physics step. Both paths nudge the shared hMove stick
 * values, which stay within -1..1, and both change EngineForce, whose setter also drives rotor
 * speed and engine pitch. FixedUpdate then turns hMove and EngineForce into yaw torque, forward
 * thrust, direct tilt and height-limited lift, in that order. Collisions toggle IsOnGround, which
 * blocks steering but not throttle, and holding the fire button spawns bullets from POS until it
 * is released.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HelicopterController : MonoBehaviour
{
    public AudioSource HelicopterSound;
    public ControlPanel ControlPanel;
    public Rigidbody HelicopterModel;
    public HeliRotorController MainRotorController;
    public HeliRotorController SubRotorController;
    public float TurnForce = 3f;
    public float ForwardForce = 10f;
    public float ForwardTiltForce = 20f;
    public float TurnTiltForce = 30f;
    public float EffectiveHeight = 100f;
    public float turnTiltForcePercent = 1.5f;
    public float turnForcePercent = 1.3f;
    public RawImage herotakeBT;
	public RawImage HeliTakeBT;

    private Vector2 hMove = Vector2.zero;
    private Vector2 hTilt = Vector2.zero;
    private float _engineForce = 0f;
    [HideInInspector]
    public bool IsInPlayer = false;
    public bool IsOnGround = true;

    /// <summary>
    /// Setting the force also sets the main and tail rotor speeds to 80 and 40 times the value, and
    /// engine pitch to value/40 capped at 1.2, so pitch stops rising once the force reaches 48.
    /// </summary>
    public float EngineForce
    {
        get
        {
            return _engineForce;
        }
        set
        {
            MainRotorController.RotarSpeed = value * 80f;
            SubRotorController.RotarSpeed = value * 40f;
            HelicopterSound.pitch = Mathf.Clamp(value / 40f, 0f, 1.2f);
            _engineForce = value;
        }
    }

    private float hTurn;
	public Transform POS;
	public GameObject Bullet;

    private void Start()
    {
        // Key input reaches the helicopter only through this event subscription, made once for the
        // life of the component.
        ControlPanel.KeyPressed += OnKeyPressed;
    }
    /// <summary>
    /// Held-button flags set by the ...ByJalrolix1 methods and cleared by the matching ...ByJalrolix2
    /// methods, read every physics step by JalrolixUpdate.
    /// </summary>
    private bool G_SpeedUp, G_SpeedDown, G_Forward, G_Back, G_Left, G_Right, G_TurnLeft, G_TurnRight;
    public bool check;

    private void Update()
    {
        // The takeoff button shows only while IsOnGround is true, and that flag follows collision
        // enter and exit.
        if (IsOnGround)
        {
            herotakeBT.enabled = true;
        }
        else{
            herotakeBT.enabled = false;
        }

        if (!IsInPlayer) return;


    }

    private void FixedUpdate()
    {
        MoveProcess();
        TiltProcess();
        LiftProcess();
        JalrolixUpdate();

    }

	private void MoveProcess()
	{
		// Forward stick weakens sideways turning. With TurnForce 3 and hMove.x 1, hMove.y 0 gives
		// 3, while hMove.y 1 blends fully to 1*(1.5-1) and gives 1.5. Backward or no forward input
		// keeps the full 3.
		float TargetRotation = TurnForce * Mathf.Lerp(hMove.x, hMove.x * (turnTiltForcePercent - Mathf.Abs(hMove.y)), Mathf.Max(0, hMove.y));
		// Eases the applied yaw toward the target, so turns build up and die away instead of
		// jumping.
		hTurn = Mathf.Lerp(hTurn, TargetRotation, Time.fixedDeltaTime * TurnForce);
		HelicopterModel.AddRelativeTorque(0f, hTurn * HelicopterModel.mass, 0f);
		// Torque and thrust are scaled by mass, so handling does not change with the rigidbody's
		// mass. Max(0) means backward stick only tilts the craft and never pushes it backward.
		HelicopterModel.AddRelativeForce(Vector3.forward * Mathf.Max(0f, hMove.y * ForwardForce * HelicopterModel.mass));
	}

    private void LiftProcess()
    {
        // Lift fades linearly with height. With EffectiveHeight 100, at y 25 the factor is 0.75
        // and lift is 0.75 of EngineForce times mass. At 100 or above lift is zero, and below 0 it
        // stays at full strength.
        float upForce = 1 - Mathf.Clamp(HelicopterModel.transform.position.y / EffectiveHeight, 0f, 1f);
        upForce = Mathf.Lerp(0f, EngineForce, upForce) * HelicopterModel.mass;

        HelicopterModel.AddRelativeForce(Vector3.up * upForce);
    }

    private void TiltProcess()
    {
        // Inside FixedUpdate, Time.deltaTime equals the fixed step, so tilt eases toward at most
        // ForwardTiltForce degrees of pitch and TurnTiltForce degrees of roll.
        hTilt.x = Mathf.Lerp(hTilt.x, hMove.x * TurnTiltForce, Time.deltaTime);
        hTilt.y = Mathf.Lerp(hTilt.y, hMove.y * ForwardTiltForce, Time.deltaTime);
        // Pitch and roll are written straight to the transform, keeping only the current yaw, so
        // input sets them rather than the physics solver.
        HelicopterModel.transform.localRotation = Quaternion.Euler(hTilt.y, HelicopterModel.transform.localEulerAngles.y, -hTilt.x);
    }

    private void OnKeyPressed(PressedKeyCode[] obj)
    {
        float deltaZ = 0f;
        float deltaX = 0f;
        // Each call first drifts the stick one fixed step back toward zero on both axes, and a
        // held key below replaces that drift for its axis.
        if (hMove.y > 0f)
            deltaZ = -Time.fixedDeltaTime;
        else if (hMove.y < 0f)
            deltaZ = Time.fixedDeltaTime;
        if (hMove.x > 0f)
            deltaX = -Time.fixedDeltaTime;
        else if (hMove.x < 0f)
            deltaX = Time.fixedDeltaTime;

        foreach (var key in obj)
        {
            switch (key)
            {
                case PressedKeyCode.SpeedUpPressed:
                    // Throttle works on the ground too, so the craft can spin up and lift off; the
                    // other keys are ignored until IsOnGround is false.
                    EngineForce += 0.1f;
                    break;
                case PressedKeyCode.SpeedDownPressed:
                    EngineForce -= 0.12f;
                    if (EngineForce < 0f) EngineForce = 0f;
                    break;
                case PressedKeyCode.ForwardPressed:
                    if (IsOnGround) break;
                    deltaZ = Time.fixedDeltaTime;
                    break;
                case PressedKeyCode.BackPressed:
                    if (IsOnGround) break;
                    deltaZ = -Time.fixedDeltaTime;
                    break;
                case PressedKeyCode.LeftPressed:
                    if (IsOnGround) break;
                    deltaX = -Time.fixedDeltaTime;
                    break;
                case PressedKeyCode.RightPressed:
                    if (IsOnGround) break;
                    deltaX = Time.fixedDeltaTime;
                    break;
                case PressedKeyCode.TurnRightPressed:
                    if (IsOnGround) break;
                    // Turn strength shrinks with forward speed: with turnForcePercent 1.3 and
                    // hMove.y 0.5, the torque is 0.8 times mass.
                    var YaxisR = (this.turnForcePercent - Mathf.Abs(hMove.y)) * HelicopterModel.mass;
                    HelicopterModel.AddRelativeTorque(0, YaxisR, 0);
                    break;
                case PressedKeyCode.TurnLeftPressed:
                    if (IsOnGround) break;
                    var YaxisL = -(this.turnForcePercent - Mathf.Abs(hMove.y)) * HelicopterModel.mass;
                    HelicopterModel.AddRelativeTorque(0, YaxisL, 0);
                    break;
            }
        }

        // Clamping keeps both axes within -1..1, so tilt angles and thrust never go past their
        // configured maxima.
        hMove.x += deltaX;
        hMove.x = Mathf.Clamp(hMove.x, -1f, 1f);
        hMove.y += deltaZ;
        hMove.y = Mathf.Clamp(hMove.y, -1f, 1f);
    }


    void JalrolixUpdate()
    {
        float deltaZ = 0f;
        float deltaX = 0f;
        if (hMove.y > 0f)
            deltaZ = -Time.fixedDeltaTime;
        else if (hMove.y < 0f)
            deltaZ = Time.fixedDeltaTime;
        if (hMove.x > 0f)
            deltaX = -Time.fixedDeltaTime;
        else if (hMove.x < 0f)
            deltaX = Time.fixedDeltaTime;





        // Only one throttle flag acts per step, and speed-up wins if both are held.
        if (G_SpeedUp)
        {
            EngineForce += 0.1f;
        }
        else if (G_SpeedDown)
        {
            EngineForce -= 0.12f;
            if (EngineForce < 0f) EngineForce = 0f;
        }

        // Button steering moves the stick at twice the key rate. The else-if chain lets only the
        // first held direction act in a step, in the order forward, back, left, right, turn.
        if (G_Forward)
        {
            if (!IsOnGround) deltaZ = Time.fixedDeltaTime * 2;
        }
        else if (G_Back)
        {
            if (!IsOnGround) deltaZ = -Time.fixedDeltaTime * 2;
        }
        else if (G_Left)
        {
            if (!IsOnGround) deltaX = -Time.fixedDeltaTime * 2;
        }
        else if (G_Right)
        {
            if (!IsOnGround) deltaX = Time.fixedDeltaTime * 2;
        }
        else if (G_TurnLeft)
        {
            if (!IsOnGround)
            {
                var YaxisL = -(this.turnForcePercent - Mathf.Abs(hMove.y)) * HelicopterModel.mass;
                HelicopterModel.AddRelativeTorque(0, YaxisL, 0);
            }
        }
        else if (G_TurnRight)
        {
            if (!IsOnGround)
            {
                var YaxisR = (this.turnForcePercent - Mathf.Abs(hMove.y)) * HelicopterModel.mass;
                HelicopterModel.AddRelativeTorque(0, YaxisR, 0);
            }
        }

        hMove.x += deltaX;
        hMove.x = Mathf.Clamp(hMove.x, -1f, 1f);
        hMove.y += deltaZ;
        hMove.y = Mathf.Clamp(hMove.y, -1f, 1f);
    }

    private void OnCollisionEnter()
    {
        // Any collision counts as landed, not only one with the ground, and leaving any collider
        // counts as airborne.
        IsOnGround = true;
    }

    private void OnCollisionExit()
    {
        IsOnGround = false;
    }

    public void SpeedUpByJalrolix1()
    {
        G_SpeedUp = true;
    }

    public void SpeedUpByJalrolix2()
    {
        G_SpeedUp = false;
    }

    public void SpeedDownByJalrolix1()
    {
        G_SpeedDown = true;
    }

    public void SpeedDownByJalrolix2()
    {
        G_SpeedDown = false;
    }

    public void ForwardByJalrolix1()
    {
        G_Forward = true;
    }

    public void ForwardByJalrolix2()
    {
        G_Forward = false;
    }

    public void BackwardByJalrolix1()
    {
        G_Back = true;
    }

    public void BackwardByJalrolix2()
    {
        G_Back = false;
    }

    public void LeftByJalrolix1()
    {
        G_Left = true;
    }

    public void LeftByJalrolix2()
    {
        G_Left = false;
    }

    public void RightByJalrolix1()
    {
        G_Right = true;
    }

    public void RightByJalrolix2()
    {
        G_Right = false;
    }

    void OnTriggerEnter(Collider col)
    {
        // Entering stores 1 under the ChooseSpaceyan key and shows the boarding button; leaving
        // stores 0 and hides the button.
        if (col.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("ChooseSpaceyan", 1);
            HeliTakeBT.enabled = true;

        }
    }


    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("ChooseSpaceyan", 0);
            HeliTakeBT.enabled = false;
        }
    }

    IEnumerator ResetHeli()
    {
        yield return new WaitForSeconds(20.0f);
        this.transform.position = new Vector3(-24.56f, -16.99f, 211.3f);
    }


	IEnumerator Single_MachineGun()
	{
		// Loops until stopped. Each pass plays the shot sound through the ForSound object's
		// BGSound, spawns a bullet at POS and pushes it along its own forward axis, then waits 0.1
		// s, giving ten shots a second.
		while(true)
		{
			GameObject Go = GameObject.Find("ForSound");
			BGSound Script = Go.GetComponent<BGSound>();
			Script.Single_MachineGun_Sound_Effect();
			GameObject tt = Instantiate(Bullet, POS.transform.position, POS.transform.rotation) as GameObject;
			
			tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * 100);
			yield return new WaitForSeconds(0.1F);
		}
	}

	public void OnPointerDown()
	{
		check = true;
		
		// The coroutine is started by name so that the StopCoroutine call by the same name in
		// OnPointerUP can end it.
		StartCoroutine("Single_MachineGun");
	}

	public void OnPointerUP()
	{
		check = false;
		StopCoroutine("Single_MachineGun");
	}
}
