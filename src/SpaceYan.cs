/*
 * Flies one craft's Rigidbody from two input paths: ControlPanel key events handled in
 * OnKeyPressed, and on-screen button handlers that set G_ flags which JalrolixUpdate reads every
 * physics step, with phone tilt mixed in. hMove holds the shared forward and side inputs in -1..1.
 * Each step it eases them back toward zero unless a button pushes them, and LiftProcess,
 * MoveProcess and TiltProcess turn them and EngineForce into forces and rotation. Update aims a
 * screen-space scope at whatever the gun ray hits and shows the hero button while grounded.
 * Triggers handle boarding parked craft through the "ChooseSpaceyan" PlayerPrefs key and crashing
 * into buildings.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class SpaceYan : MonoBehaviour
{
    public ControlPanel ControlPanel;//Moblie

    public Rigidbody HelicopterModel;//Helicopter Rigidbody

    public Transform FireObject;

    //For rotor blades
    public HeliRotorController MainRotorController;
    public HeliRotorController SubRotorController;
    public GameObject[] BackParticle;//For Backward 
    public GameObject[] FireParticle;//For Fly
    public RawImage HeliTakeBT, herotakeBT;//For phone
    /// <summary>
    /// Set true by any collision start and false by any collision end; while true, the forward,
    /// back, side and turn inputs are ignored and tilt is not applied.
    /// </summary>
    public bool IsOnGround = true;
    /// <summary>
    /// G_TurnLeft and G_TurnRight are rewritten from the accelerometer at the start of every
    /// FixedUpdate, so tilt decides them each step.
    /// </summary>
    private bool G_SpeedUp, G_SpeedDown, G_Forward, G_Back, G_Left, G_Right, G_TurnLeft, G_TurnRight;//define

    // Movement
    public float TurnForce = 3f;//Turning speed
    public float ForwardForce = 10f;//Forward secpd
    public float ForwardTiltForce = 20f;// Forward tilt
    public float TurnTiltForce = 30f;// Turn tilt
    /// <summary>
    /// Lift falls linearly from full at world y 0 to zero at this height (see LiftProcess).
    /// </summary>
    public float EffectiveHeight = 100f;// An agent that WILL Engine needs to improve in order to fly

    // Private vars
    private Vector2 hMove = Vector2.zero;// Want to know forward, backward, left, and right
    /// <summary>
    /// Smoothed tilt angles in degrees: x becomes roll and y becomes pitch in TiltProcess.
    /// </summary>
    private Vector2 hTilt = Vector2.zero;// Want to know tilt
    private float _engineForce;
    public GameObject Explosion;//Explosion Object
    /// <summary>
    /// Yaw factor eased toward its target each step in MoveProcess, so turning starts and stops
    /// gradually.
    /// </summary>
    private float hTurn;//For Turning secpd

    // Public
    public float EngineForce {//Engine possession
        set
        {

            MainRotorController.RotarSpeed = value * 80;//Fly by Height
            SubRotorController.RotarSpeed = value * 40;//Forward by SubRotor
            _engineForce = value;
        }
        get
        { return _engineForce; }
    }

    public float turnTiltForcePercent = 1.5f;
    /// <summary>
    /// Turn torque is (this minus |hMove.y|) times mass, so more forward input gives a weaker turn;
    /// turnForcePercentlow replaces it in JalrolixUpdate when forward is not held.
    /// </summary>
    public float turnForcePercent = 1.3f;
    public float turnForcePercentlow = 1.3f;
    /// <summary>
    /// Reused every Update as the out result of the gun raycast.
    /// </summary>
    RaycastHit hit;
    public LayerMask mask;
    public Transform Small_Scope;


    /// <summary>
    /// Subscribes to the control panel's key events and starts with every thruster particle hidden.
    /// </summary>
    void Start()
    {
        // Determines which events such as movement Called
        ControlPanel.KeyPressed += OnKeyPressed;

        //!Particle 
        for (int i = 0; i < BackParticle.Length; i++)
        {
            BackParticle[i].SetActive(false);
        }
        for (int i = 0; i < FireParticle.Length; i++)
        {
            FireParticle[i].SetActive(false);

        }
    }
    void Update()
    {
        //!check bg
        GameObject newgame = GameObject.Find("New Game Object");
        // new GameObject() in FireClick and RocketFire leaves an empty object with Unity's default
        // name "New Game Object"; this removes one of them per frame.
        if (newgame)
            Destroy(newgame);

        // The 1000 length only matters to DrawRay; Raycast limits the distance with its own 1000
        // argument.
        Vector3 TargetWorldPos = FireObject.TransformDirection(Vector3.forward) * 1000f;
        Physics.Raycast(FireObject.position, TargetWorldPos, out hit, 1000f, mask);
        Debug.DrawRay(FireObject.position + new Vector3(0f, 0f, 0f), TargetWorldPos, Color.green);
        // An out parameter is always assigned, so on a miss hit holds a default value with no
        // collider and the scope is hidden.
        if (hit.collider)
        {
            // WorldToScreenPoint returns pixel coordinates plus depth; the depth is dropped and
            // the scope is placed at that pixel position.
            Vector2 WorldToScreen = Camera.main.WorldToScreenPoint(hit.point);

            Small_Scope.position = new Vector3(WorldToScreen.x, WorldToScreen.y, 0f);
            Small_Scope.gameObject.SetActive(true);

        }
        else
        {
            Small_Scope.gameObject.SetActive(false);
        }




        if (IsOnGround)
        {
            // The hero button shows only while the craft touches something.
            herotakeBT.enabled = true;

        }
        else
        {
            herotakeBT.enabled = false;
        }

    }

    void FixedUpdate()
    {
        

        float h = Input.acceleration.x; //gyrox

        // Dead zone of ±0.1: tilting to x = -0.3 sets turn left, and 0.05 clears both turn flags.
        if (h < -0.1f)
        {
            G_TurnRight = false;
            G_TurnLeft = true;

        }
        else if (h > 0.1f)
        {
            G_TurnLeft = false;
            G_TurnRight = true;
        }
        else
        {
            G_TurnLeft = false;
            G_TurnRight = false;
        }


        // LiftProcess and MoveProcess read hMove before JalrolixUpdate changes it, so button input
        // shapes the forces on the following step.
        LiftProcess();
        MoveProcess();
        TiltProcess();
        JalrolixUpdate();//moblie

    }

    //Forward and Turning
    private void MoveProcess()
    {
        //Secpd of Turning
        float newHTurn = TurnForce *
            Mathf.Lerp(hMove.x, hMove.x * (turnTiltForcePercent - Mathf.Abs(hMove.y)), Mathf.Max(0f, hMove.y));

        // Target yaw is TurnForce × lerp(x, x·(turnTiltForcePercent − |y|), max(0, y)); with x =
        // 1, y = 1 it is 3 × 0.5 = 1.5. hTurn moves toward it by fixedDeltaTime × TurnForce (0.06
        // at a 0.02 step) each step.
        hTurn = Mathf.Lerp(hTurn, newHTurn, Time.fixedDeltaTime * TurnForce);
        // Torque and the forward force below are scaled by mass so handling does not depend on the
        // Rigidbody's mass; Max(0, …) means negative hMove.y gives no backward push.
        HelicopterModel.AddRelativeTorque(0, hTurn * HelicopterModel.mass, 0);

        //Amount of Forward
        HelicopterModel.AddRelativeForce(Vector3.forward * Mathf.Max(0, hMove.y * ForwardForce * HelicopterModel.mass));
    }

    //Fly
    private void LiftProcess()
    {
        //Distance to Ground
        float lift = 1f;
        // Lift factor is 1 − clamp(y / EffectiveHeight): at y = 25 with EffectiveHeight 100 it is
        // 0.75, at or above 100 it is 0, and below 0 it stays 1.
        lift -= Mathf.Clamp(HelicopterModel.transform.position.y / EffectiveHeight, 0, 1);
        // Lerp(0, EngineForce, t) equals EngineForce × t, so EngineForce 10 at factor 0.75 gives
        // 7.5 × mass upward.
        lift = Mathf.Lerp(0, EngineForce, lift) * HelicopterModel.mass;

        //Helicopter Lifting
        HelicopterModel.AddRelativeForce(Vector3.up * lift);

        //The higher the slower the speedUp, the less the sidescroll speed
    }

    private void TiltProcess()
    {
        if (!IsOnGround)
        {
            //accelerometer.
            float accelerometer_y = Input.acceleration.y; //gyroy

            // Phone y tilt is scaled to a target pitch in degrees: an acceleration y of -0.5 gives
            // 20.
            float recalcualed_y = accelerometer_y * -40;

            //Tilt Angle
            hTilt.x = Mathf.Lerp(hTilt.x, hMove.x * TurnTiltForce, Time.deltaTime);
            // Both angles move toward their targets by Time.deltaTime, which inside FixedUpdate
            // equals the fixed step, so they change gradually.
            hTilt.y = Mathf.Lerp(hTilt.y, recalcualed_y, Time.deltaTime);

            // Rotation is written directly, keeping the current yaw and replacing pitch and roll;
            // roll is negated so a positive side input banks the other way.
            HelicopterModel.transform.localRotation = Quaternion.Euler(hTilt.y, HelicopterModel.transform.localEulerAngles.y, -hTilt.x);

        }


    }

    /// <summary>
    /// Starts with a decay step that moves each hMove axis one fixed step toward zero; a pressed
    /// key replaces that step with ±fixedDeltaTime, and a later key in the array overwrites an
    /// earlier one on the same axis.
    /// </summary>
    private void OnKeyPressed(PressedKeyCode[] obj)//Set secpd for moblie
    {

        float tempF = 0;
        float tempT = 0;

        if (hMove.y > 0)
        {
            tempF = -Time.fixedDeltaTime;
        }
        else if (hMove.y < 0)
        {
            tempF = Time.fixedDeltaTime;
        }

        if (hMove.x > 0)
        {
            tempT = -Time.fixedDeltaTime;
        }
        else if (hMove.x < 0)
        {
            tempT = Time.fixedDeltaTime;
        }


        foreach (var item in obj)
        {
            switch (item)
            {
                case PressedKeyCode.SpeedUpPressed:

                    // Helicofter Paddle  
                    EngineForce += 0.1f;
                    break;
                case PressedKeyCode.SpeedDownPressed:
                    EngineForce -= 0.12f;   // Helicofter Paddle  

                    if (EngineForce < 0)
                        EngineForce = 0;

                    break;
                case PressedKeyCode.ForwardPressed:
                    if (IsOnGround)
                    { break; }
                    
                    tempF = Time.fixedDeltaTime ;
                    break;
                case PressedKeyCode.BackPressed:
                    if (IsOnGround)
                    { break; }
                    tempF = -Time.fixedDeltaTime ;
                    break;

                case PressedKeyCode.LeftPressed:
                    if (IsOnGround)
                    { break; }

                    tempT = -Time.fixedDeltaTime ;
                    break;
                case PressedKeyCode.RightPressed:
                    if (IsOnGround)
                    { break; }

                    tempT = Time.fixedDeltaTime ;
                    break;

                case PressedKeyCode.TurnRightPressed:
                    if (IsOnGround)
                    { break; }

                    // With turnForcePercent 1.3 and hMove.y 0.5 the torque is 0.8 × mass; the sign
                    // picks the direction.
                    float newValue2 = (turnForcePercent - Mathf.Abs(hMove.y)) * HelicopterModel.mass;
                    HelicopterModel.AddRelativeTorque(0, newValue2, 0);

                    break;
                case PressedKeyCode.TurnLeftPressed:
                    if (IsOnGround)
                    { break; }

                    float newValue3 = -(turnForcePercent - Mathf.Abs(hMove.y)) * HelicopterModel.mass;
                    HelicopterModel.AddRelativeTorque(0, newValue3, 0);

                    break;
                default:
                    break;
            }
        }
            

        hMove.x += tempT;
        hMove.x = Mathf.Clamp(hMove.x, -1, 1);


        hMove.y += tempF;
        hMove.y = Mathf.Clamp(hMove.y, -1, 1);
    }

    /// <summary>
    /// Same decay and clamp as OnKeyPressed, but held buttons step forward/back 20 times and side 2
    /// times the fixed step; the else-if chain lets only one of forward, back, left or right act
    /// per step, in that priority.
    /// </summary>
    private void JalrolixUpdate()//Set secpd for buttons
    {
        float tempF = 0;
        float tempT = 0;

        if (hMove.y > 0)
        {
            tempF = -Time.fixedDeltaTime;
        }
        else if (hMove.y < 0)
        {
            tempF = Time.fixedDeltaTime;
        }

        if (hMove.x > 0)
        {
            tempT = -Time.fixedDeltaTime;
        }
        else if (hMove.x < 0)
        {
            tempT = Time.fixedDeltaTime;
        }

        // Engine force changes by these amounts on every physics step for as long as the flag
        // stays set.
        if (G_SpeedUp)
        {
            EngineForce += 0.1f;
        }
        else if (G_SpeedDown)
        {
            EngineForce -= 0.12f;  // Helicofter Paddle  
            if (EngineForce < 0)
                EngineForce = 0;
        }


        if (G_Forward)
        {
            if (!IsOnGround)
            {
                // At a 0.02 step this is +0.4, so hMove.y goes 0 → 0.4 → 0.8 → 1 (clamped) in
                // three steps.
                tempF = Time.fixedDeltaTime * 20f;
            }
        }
        else if (G_Back)
        {
            if (!IsOnGround)
            {
                tempF = -Time.fixedDeltaTime * 20f;
            }

        }

        else if (G_Left)
        {
            if (!IsOnGround)
            {
                tempT = -Time.fixedDeltaTime * 2f;
            }
        }
        else if (G_Right)
        {
            if (!IsOnGround)
            {
                tempT = Time.fixedDeltaTime * 2f;
            }
        }





        if (G_TurnLeft)
        {
            if (!IsOnGround)
            {
                // Turning while forward is held uses turnForcePercent, otherwise
                // turnForcePercentlow.
                if (G_Forward)
                {
                    float newValue3 = -((turnForcePercent - Mathf.Abs(hMove.y)) * HelicopterModel.mass);
                    HelicopterModel.AddRelativeTorque(0, newValue3, 0);
                }
                else
                {
                    float newValue3 = -((turnForcePercentlow - Mathf.Abs(hMove.y)) * HelicopterModel.mass);
                    HelicopterModel.AddRelativeTorque(0, newValue3, 0);
                }

            }
        }
        if (G_TurnRight)
        {
            if (!IsOnGround)
            {
                if (G_Forward)
                {
                    float newValue2 = ((turnForcePercent - Mathf.Abs(hMove.y)) * HelicopterModel.mass);
                    HelicopterModel.AddRelativeTorque(0, newValue2, 0);
                }
                else
                {
                    float newValue3 = ((turnForcePercentlow - Mathf.Abs(hMove.y)) * HelicopterModel.mass);
                    HelicopterModel.AddRelativeTorque(0, newValue3, 0);
                }
            }
        }

        hMove.x += tempT;
        hMove.x = Mathf.Clamp(hMove.x, -1, 1);


        hMove.y += tempF;
        hMove.y = Mathf.Clamp(hMove.y, -1, 1);
    }

    /// <summary>
    /// Any collision counts as landing and any separation as taking off.
    /// </summary>
    void OnCollisionEnter()
    {
        IsOnGround = true;
    }
    void OnCollisionExit()
    {
        IsOnGround = false;
    }


    /// <summary>
    /// The ...1 handlers set a flag and the matching ...2 handlers clear it; speeding up also shows
    /// the fly particles.
    /// </summary>
    public void SpeedUpByJalrolix1()
    {

        G_SpeedUp = true;
        for (int i = 0; i < FireParticle.Length; i++)
        {
            FireParticle[i].SetActive(true);
        }

    }
    public void SpeedUpByJalrolix2()
    {
        G_SpeedUp = false;

    }
    public void SpeedDownByJalrolix1()
    {
        G_SpeedDown = true;
        for (int i = 0; i < FireParticle.Length; i++)
        {
            FireParticle[i].SetActive(false);
        }

    }
    public void SpeedDownByJalrolix2()
    {
        G_SpeedDown = false;
        // The cast truncates, so fly particles come back only at EngineForce 10 or more; 9.9
        // becomes 9 and keeps them hidden.
        if ((int)_engineForce > 9)
        {
            for (int i = 0; i < FireParticle.Length; i++)
            {
                FireParticle[i].SetActive(true);
            }
        }
    }
    public void ForwardByJalrolix1()
    {
        // Forward swaps the fly particles for the back particles, and shows the back particles
        // only when airborne.
        G_Forward = true;
        for (int i = 0; i < FireParticle.Length; i++)
        {
            FireParticle[i].SetActive(false);
        }
        if (!IsOnGround)
        {
            for (int i = 0; i < BackParticle.Length; i++)
            {
                BackParticle[i].SetActive(true);
            }
        }


    }
    public void ForwardByJalrolix2()
    {
        G_Forward = false;
        for (int i = 0; i < BackParticle.Length; i++)
        {
            BackParticle[i].SetActive(false);
        }
        if ((int)_engineForce > 9)
        {
            for (int i = 0; i < FireParticle.Length; i++)
            {
                FireParticle[i].SetActive(true);
            }
        }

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

    
    // Bullet Instantiate (ObjectName   ,Position        ,Camera.rotation);
    public void FireClick()
    {
        // Reads this component's own enabled flag, so a disabled craft cannot fire.
        if (gameObject.GetComponent<SpaceYan>().enabled)
        {
            // This empty object is replaced on the next line and left in the scene under the
            // default name that Update looks for.
            GameObject go = new GameObject();
            // Loads the "BULLET" prefab from Resources at the muzzle pose, pushes it forward with
            // force 50 and removes it after 2 seconds.
            go = Instantiate(Resources.Load("BULLET") as GameObject, FireObject.position, FireObject.rotation) as GameObject;
            go.GetComponent<Rigidbody>().AddForce(go.transform.forward * 50);
            Destroy(go, 2);
        }
        
    }

    public void RocketFire()
    {
        if (gameObject.GetComponent<SpaceYan>().enabled)
        {
            GameObject go = new GameObject();
            // Rockets get force 9 and are not given a timed Destroy here.
            go = Instantiate(Resources.Load("Rocket 1") as GameObject, FireObject.position, FireObject.rotation) as GameObject;
            go.GetComponent<Rigidbody>().AddForce(go.transform.forward * 9);
        }
        
    }

    public void BackClick()
    {
        // Application.LoadLevel switches to the scene named "Choose".
        Application.LoadLevel("Choose");
    }

    //Take a plane
    public void OnTriggerEnter(Collider col)
    {
        // Parked craft named Spaceyan1, 2 and 3 store 2, 3 and 4 under "ChooseSpaceyan" when the
        // Player enters, and show the take button; OnTriggerExit resets the key to 0.
        if (col.gameObject.tag == "Player" && gameObject.name == "Spaceyan1")
        {
            HeliTakeBT.enabled = true;
            PlayerPrefs.SetInt("ChooseSpaceyan", 2);
        }
        else if (col.gameObject.tag == "Player" && gameObject.name == "Spaceyan2")
        {
            HeliTakeBT.enabled = true;
            PlayerPrefs.SetInt("ChooseSpaceyan", 3);
        }
        else if (col.gameObject.tag == "Player" && gameObject.name == "Spaceyan3")
        {
            HeliTakeBT.enabled = true;
            PlayerPrefs.SetInt("ChooseSpaceyan", 4);
        }
        else if (col.gameObject.tag == "building")
        {

            // A building hit counts as a crash only while this craft's CapsuleCollider is enabled.
            if (gameObject.GetComponent<CapsuleCollider>().enabled == true)
            {
                DesroyWhenCrashCall();
            }
        }
    }

    public void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            HeliTakeBT.enabled = false;
            PlayerPrefs.SetInt("ChooseSpaceyan", 0);
        }
    }

    public void DesroyWhenCrashCall()//If you crash you die
    {
        // The explosion spawns at the craft's current pose, and the craft object is removed one
        // second later.
        Instantiate(Explosion, transform.position, transform.rotation);
        Destroy(gameObject, 1f);
    }
}
