/*
 * Runs the on-foot player. Each frame it fills the stamina image from heartValue and pushes the
 * character forward while a jump or roll is active. When TouchCheck is set, touch drags outside
 * two bottom-corner screen zones rotate this object. Kick, punch, jump and roll handlers hide
 * every weapon object, start an animation and set a static flag; a timed coroutine clears that
 * flag, so repeat presses are ignored until then. Trigger callbacks record the nearby vehicle in
 * PlayerPrefs and open the missile alert or weapon store, while a coroutine started in Start
 * drains heartValue once per second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class PlayerAnimationControl : MonoBehaviour
{
    /// <summary>
    /// Taken from Man_MainPlayer rather than this object, so jump and roll movement in Update moves
    /// that character's controller.
    /// </summary>
    private CharacterController controller;
    /// <summary>
    /// These static action flags are true while an action is running and are reset by the matching
    /// coroutine. Each button handler checks its own flag to refuse overlapping presses.
    /// </summary>
    public static bool punch1;
    public static bool jump1;
    public static bool rolling1;
    /// <summary>
    /// myRect and myRect1 are rebuilt every frame while TouchCheck is set. They use top-left-origin
    /// coordinates and mark screen zones where a one-finger drag must not rotate the view.
    /// </summary>
    Rect myRect;

    public GameObject Man_MainPlayer;

    Rect myRect1;
    public GameObject pistol;
    public GameObject ak47;
    public GameObject RPG;
    public GameObject Shotgun;
    public GameObject sniper;
    public GameObject machineGun;
    public GameObject LeftMachineGun;
    public GameObject RightMachineGun;
    public GameObject FireGun;
    /// <summary>
    /// speed scales horizontal drag into Y rotation (yaw), and speed1 scales vertical drag into X
    /// rotation (pitch).
    /// </summary>
    float speed = 30f;
    float speed1 = 25f;

    /// <summary>
    /// Random.Range(0, 2) picks index 0 or 1, so kickanimations and punchKicks each need at least
    /// two clip names.
    /// </summary>
    public string[] kickanimations;
    public string[] punchKicks;
    public GameObject ManPlayer;
    public static bool kick1 = false;
    public RawImage BT_Car_Drive;
    public Image Stamina;
    public GameObject playerCamreraObj;

    public Canvas weaponStoreCanvas;

    Vector3 moveDirection = Vector3.zero;

    void Awake()
    {
        // Done in Awake so the controller is set before the first Update calls Move on it.
        controller = Man_MainPlayer.GetComponent<CharacterController>();
    }

    /// <summary>
    /// Static and reset to false in Start, so touch rotation stays off until another script sets
    /// it.
    /// </summary>
    public static bool TouchCheck;

    /// <summary>
    /// Ranges downward from 1.0 and is written to Stamina.fillAmount every frame.
    /// </summary>
    public float heartValue = 1.0f;
    void Start()
    {
        TouchCheck = false;
        // Started by name so HeartScrollDecrease can later stop itself with StopCoroutine using
        // the same string.
        StartCoroutine("HeartScrollDecrease");
        pistol.SetActive(false);
        Shotgun.SetActive(false);
        ak47.SetActive(false);
        machineGun.SetActive(false);
        LeftMachineGun.SetActive(false);
        RightMachineGun.SetActive(false);
        RPG.SetActive(false);
        sniper.SetActive(false);
        FireGun.SetActive(false);
        weaponStoreCanvas.enabled = false;
        ManPlayer.SetActive(true);
        kick1 = false;
        punch1 = false;
        // The limb colliders start disabled so they can only register hits during the IdleMe and
        // IdleMe1 windows. Each path must exist in the scene, or GetComponent is called on a null
        // result.
        GameObject RightLegCollider = GameObject.Find("Main_Player/Bind_Hips/Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot");
        RightLegCollider.GetComponent<Collider>().enabled = false;

        GameObject RightHandCollider = GameObject.Find("Main_Player/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand");
        RightHandCollider.GetComponent<Collider>().enabled = false;

        GameObject LeftHandCollider = GameObject.Find("Main_Player/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_LeftShoulder/Bind_LeftArm/Bind_LeftForeArm/Bind_LeftHand");
        LeftHandCollider.GetComponent<Collider>().enabled = false;
    }

    void Update()
    {
        Stamina.fillAmount = heartValue; // set image Healt Power

        //Foot Sound Display
        GameObject forSound = GameObject.Find("ForSound");
        // ForSound is looked up every frame and, if present, placed on this object's position, so
        // sounds played from it come from the player.
        if (forSound)
        {
            Vector3 showFoot = new Vector3(transform.position.x, transform.position.y, transform.position.z);
            forSound.transform.position = showFoot;
        }

        ManPlayer.SetActive(true);

        // A jump takes precedence over a roll when both flags are set. A jump moves 1.5 units per
        // second along this object's forward axis, and a roll moves 1 unit per second.
        if (jump1)
        {
            Vector3 forward = transform.TransformDirection(Vector3.forward);
            controller.Move(forward * 1.5f * Time.smoothDeltaTime);
        }
        else if (rolling1)
        {
            Vector3 forward = transform.TransformDirection(Vector3.forward);
            controller.Move(forward * Time.deltaTime * 1f);
        }

        if (TouchCheck) // moving touch check
        {


            // On screens at least 720 pixels tall the no-rotate zones are a 200-pixel square at
            // bottom right and a 500-pixel square at bottom left. For example, on 1280x720 myRect
            // spans x 1080–1280, y 520–720.
            if (Screen.height >= 720)
            {
                
                    myRect = new Rect(Screen.width - 200, Screen.height - 200, 200, 200);
                    myRect1 = new Rect(0, Screen.height - 500, 500, 500);
                
            }
            else
            {
                
                    // Shorter screens use smaller zones: 300x250 at bottom left and 142x136 at
                    // bottom right.
                    myRect1 = new Rect(0, Screen.height - 250, 300, 250);
                    myRect = new Rect(Screen.width - 142, Screen.height - 136, 142, 136);
                
                
            }


            // A one-finger drag rotates only when the finger's current position lies outside both
            // zones. The zone test uses the current position, not where the touch began.
            if (Input.touchCount > 0) // rotate camera with fingure
            {
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    // Touch positions have their origin at bottom left, but the rectangles are
                    // measured from the top, so y is flipped before the Contains checks.
                    Vector2 guiPos = new Vector2(Input.GetTouch(0).position.x, Screen.height - Input.GetTouch(0).position.y);
                    if (!(myRect.Contains(guiPos)))
                    {
                        if (!(myRect1.Contains(guiPos)))
                        {

                            if (PlayerPrefs.GetInt("level") == 0)
                            {
                            }
                            Vector2 deltaPos = Input.GetTouch(0).deltaPosition;
                            // The drag is scaled by frame time and then by the speeds. For
                            // example, a 10-pixel horizontal move in a 0.02 s frame gives 10 ×
                            // 0.02 × 30 = 6 degrees of yaw, and the same vertical move gives −5
                            // degrees of pitch.
                            deltaPos.y = deltaPos.y * Time.deltaTime;
                            deltaPos.x = deltaPos.x * Time.deltaTime;
                            transform.Rotate(-deltaPos.y * speed1, deltaPos.x * speed, 0);

                            float rot = transform.rotation.z;
                            if (rot >= 0)
                            {
                                rot = 0;
                            }

                        }
                    }
                }
            }
            // With two fingers down, a moving second finger rotates the view while the first is
            // held or moving, and it skips the zone test. If the first finger is also dragging
            // outside the zones, both blocks rotate in the same frame.
            if (Input.touchCount > 1) // rotate camera with fingure
            {
                if ((Input.GetTouch(0).phase == TouchPhase.Stationary) || (Input.GetTouch(0).phase == TouchPhase.Moved))
                {
                    if (Input.GetTouch(1).phase == TouchPhase.Moved)
                    {
                        Vector2 deltaPos = Input.GetTouch(1).deltaPosition;
                        deltaPos.y = deltaPos.y * Time.deltaTime;
                        deltaPos.x = deltaPos.x * Time.deltaTime;
                        transform.Rotate(-deltaPos.y * speed1, deltaPos.x * speed, 0);

                        float rot = transform.rotation.z;
                        if (rot >= 0)
                        {
                            rot = 0;
                        }


                    }
                }
            }




            foreach (Touch t1 in Input.touches)
            {



            }

        }


    }

    /// <summary>
    /// The kick is refused while one is running or while CNAbstractController.touch1 is true.
    /// Otherwise it hides all weapons, cross-fades a random kick clip, plays the blank punch sound
    /// through BGSound on ForSound and starts IdleMe.
    /// </summary>
    public void KickBT()
    {
        if (kick1 == false)
        {
            if (CNAbstractController.touch1 != true)
            {
                pistol.SetActive(false);
                Shotgun.SetActive(false);
                ak47.SetActive(false);
                machineGun.SetActive(false);
                LeftMachineGun.SetActive(false);
                RightMachineGun.SetActive(false);
                RPG.SetActive(false);
                sniper.SetActive(false);
                FireGun.SetActive(false);
                kick1 = true;
                string kickAnimation = kickanimations[Random.Range(0, 2)];
                Man_MainPlayer.GetComponent<Animation>().CrossFade("" + kickAnimation);
                GameObject go = GameObject.Find("ForSound");
                BGSound script = go.GetComponent<BGSound>();
                script.BlankPunchSound();
                StartCoroutine("IdleMe");
            }
        }
    }

    /// <summary>
    /// Enables the right-foot collider for 0.8 seconds, then disables it and clears kick1, which
    /// lets KickBT fire again.
    /// </summary>
    IEnumerator IdleMe()
    {

        GameObject RightLegCollider = GameObject.Find("Main_Player/Bind_Hips/Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot");
        RightLegCollider.GetComponent<Collider>().enabled = true;

        yield return new WaitForSeconds(0.8f);

        RightLegCollider.GetComponent<Collider>().enabled = false;


        kick1 = false;
    }

    /// <summary>
    /// Enables both hand colliders for 1.0 second, then disables them and clears punch1 so PunchBT
    /// can fire again.
    /// </summary>
    IEnumerator IdleMe1()
    {
        GameObject RightHandCollider = GameObject.Find("Main_Player/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand");
        RightHandCollider.GetComponent<Collider>().enabled = true;

        GameObject LeftHandCollider = GameObject.Find("Main_Player/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_LeftShoulder/Bind_LeftArm/Bind_LeftForeArm/Bind_LeftHand");
        LeftHandCollider.GetComponent<Collider>().enabled = true;

        yield return new WaitForSeconds(1.0f);
        RightHandCollider.GetComponent<Collider>().enabled = false;

        LeftHandCollider.GetComponent<Collider>().enabled = false;

        punch1 = false;
    }


    /// <summary>
    /// Follows KickBT, but uses the punchKicks clips and starts IdleMe1, which drives the hand
    /// colliders.
    /// </summary>
    public void PunchBT()
    {
        if (punch1 == false)
        {
            if (CNAbstractController.touch1 != true)
            {
                pistol.SetActive(false);
                Shotgun.SetActive(false);
                ak47.SetActive(false);
                machineGun.SetActive(false);
                LeftMachineGun.SetActive(false);
                RightMachineGun.SetActive(false);
                RPG.SetActive(false);
                sniper.SetActive(false);
                FireGun.SetActive(false);
                punch1 = true;
                string kickAnimation = punchKicks[Random.Range(0, 2)];
                Man_MainPlayer.GetComponent<Animation>().CrossFade("" + kickAnimation);
                GameObject go = GameObject.Find("ForSound");
                BGSound script = go.GetComponent<BGSound>();
                script.BlankPunchSound();
                StartCoroutine("IdleMe1");
            }
        }
    }

    /// <summary>
    /// The jump runs whichever way touch1 is set; touch1 only picks the follow-up. When it is true,
    /// the current animation is stopped first and jumpwait later returns to "run"; otherwise
    /// jumpwait1 returns to "idle".
    /// </summary>
    public void JumpBT()
    {
        if (jump1 == false)
        {
            if (CNAbstractController.touch1 == true)
            {
                pistol.SetActive(false);
                Shotgun.SetActive(false);
                ak47.SetActive(false);
                machineGun.SetActive(false);
                LeftMachineGun.SetActive(false);
                RightMachineGun.SetActive(false);
                RPG.SetActive(false);
                sniper.SetActive(false);
                FireGun.SetActive(false);
                jump1 = true;
                Man_MainPlayer.GetComponent<Animation>().Stop();
                Man_MainPlayer.GetComponent<Animation>().Play("jump");
                StartCoroutine("jumpwait");
            }
            else
            {
                pistol.SetActive(false);
                Shotgun.SetActive(false);
                ak47.SetActive(false);
                machineGun.SetActive(false);
                LeftMachineGun.SetActive(false);
                RightMachineGun.SetActive(false);
                RPG.SetActive(false);
                sniper.SetActive(false);
                FireGun.SetActive(false);
                jump1 = true;
                Man_MainPlayer.GetComponent<Animation>().Play("jump");
                StartCoroutine("jumpwait1");
            }
        }
    }
    /// <summary>
    /// Clearing rolling1 at once ends any roll's forward motion and lets RollingBT fire during the
    /// jump. After 0.8 seconds, "run" plays on this object's own Animation component, not
    /// Man_MainPlayer's, and jump1 is cleared.
    /// </summary>
    IEnumerator jumpwait()
    {
        rolling1 = false;
        yield return new WaitForSeconds(0.8f);
        GetComponent<Animation>().Play("run");
        jump1 = false;

    }
    /// <summary>
    /// Same as jumpwait, but it settles into "idle" after the 0.8-second jump.
    /// </summary>
    IEnumerator jumpwait1()
    {
        rolling1 = false;
        yield return new WaitForSeconds(0.8f);
        GetComponent<Animation>().Play("idle");
        jump1 = false;

    }
    /// <summary>
    /// Mirrors JumpBT: touch1 true leads to rollingwait1, which returns to "run" after 1.3 seconds;
    /// otherwise rollingwait returns to "idle" after 1.5 seconds.
    /// </summary>
    public void RollingBT()
    {
        if (rolling1 == false)
        {
            if (CNAbstractController.touch1 == true)
            {
                pistol.SetActive(false);
                Shotgun.SetActive(false);
                ak47.SetActive(false);
                machineGun.SetActive(false);
                LeftMachineGun.SetActive(false);
                RightMachineGun.SetActive(false);
                RPG.SetActive(false);
                sniper.SetActive(false);
                FireGun.SetActive(false);
                rolling1 = true;
                Man_MainPlayer.GetComponent<Animation>().CrossFade("rolling");
                StartCoroutine("rollingwait1");
            }
            else
            {
                pistol.SetActive(false);
                Shotgun.SetActive(false);
                ak47.SetActive(false);
                machineGun.SetActive(false);
                LeftMachineGun.SetActive(false);
                RightMachineGun.SetActive(false);
                RPG.SetActive(false);
                sniper.SetActive(false);
                FireGun.SetActive(false);
                rolling1 = true;
                Man_MainPlayer.GetComponent<Animation>().CrossFade("rolling");
                StartCoroutine("rollingwait");
            }

        }

    }
    /// <summary>
    /// Clearing jump1 at the start cancels a jump, so Update's roll branch takes over the forward
    /// motion.
    /// </summary>
    IEnumerator rollingwait()
    {
        jump1 = false;
        yield return new WaitForSeconds(1.5f);
        GetComponent<Animation>().Play("idle");
        rolling1 = false;
    }
    /// <summary>
    /// Same as rollingwait, but it waits 1.3 seconds and then plays "run".
    /// </summary>
    IEnumerator rollingwait1()
    {
        jump1 = false;
        yield return new WaitForSeconds(1.3f);
        GetComponent<Animation>().Play("run");
        rolling1 = false;
    }

    /// <summary>
    /// The first matching name wins. Most vehicles are matched by the root object's name, but the
    /// AICar and AITruck entries match the collider's own object name. Each match shows the drive
    /// button and stores a code from 1 to 22 under DESERT_CurentVehicle.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
         if (other.transform.root.name == "Car_1")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("DESERT_CurentVehicle", 1);
        }
        else if (other.transform.root.name == "Car_2")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("DESERT_CurentVehicle", 2);
        }
        else if (other.transform.root.name == "Car_3")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("DESERT_CurentVehicle", 3);
        }
        else if (other.transform.root.name == "American car")
        {
            Debug.Log("American");
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("DESERT_CurentVehicle", 4);
        }
        else if (other.transform.root.name == "american bus")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("DESERT_CurentVehicle", 5);
        }
        else if (other.transform.root.name == "Taxi_Car")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("DESERT_CurentVehicle", 6);
        }
        else if (other.transform.name == "AICar_1")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("DESERT_CurentVehicle", 7);
        }
        else if (other.transform.name == "AICar_2")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("DESERT_CurentVehicle", 8);
        }
        else if (other.transform.name == "AICar_3")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("DESERT_CurentVehicle", 9);
        }
        else if (other.transform.name == "AICar_4")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("DESERT_CurentVehicle", 10);
        }
        else if (other.transform.name == "AICar_5")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("DESERT_CurentVehicle", 11);
        }
        else if (other.transform.name == "AICar_6")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("DESERT_CurentVehicle", 12);
        }
        else if (other.transform.name == "AITruck_7")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("DESERT_CurentVehicle", 13);
        }
        else if (other.transform.name == "AITruck_8")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("DESERT_CurentVehicle", 14);
        }
        else if (other.transform.name == "AITruck_9")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("DESERT_CurentVehicle", 15);
        }
        else if (other.transform.name == "AITruck_10")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("DESERT_CurentVehicle", 16);
        }
        else if (other.transform.root.name == "Tank")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("DESERT_CurentVehicle", 17);
        }
        else if (other.transform.root.name == "Ambulance")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("DESERT_CurentVehicle", 18);
        }
        else if (other.transform.root.name == "FlyingBike")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("DESERT_CurentVehicle", 19);
        }
        else if (other.transform.root.name == "MonoBike")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("DESERT_CurentVehicle", 20);
        }
        else if (other.transform.root.name == "TransporterTruck")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("DESERT_CurentVehicle", 21);
        }
        else if (other.transform.root.name == "Bike2")
        {
            BT_Car_Drive.enabled = true;
            PlayerPrefs.SetInt("DESERT_CurentVehicle", 22);
        }


		// This check runs independently of the vehicle chain. If any of the eight purchase keys
		// equals 1, the alert shows OK and sets Cancel's pivot x to 0; otherwise OK is hidden,
		// Cancel's pivot x becomes 0.5 and the text asks to unlock a gun.
		if (other.gameObject.tag == "Missile")
		{
            if (PlayerPrefs.GetInt("PISTOL_PURCHASE")==1 ||
                PlayerPrefs.GetInt("SHOTGUN_PURCHASE") == 1 ||
                PlayerPrefs.GetInt("AK_47_PURCHASE") == 1 ||
                PlayerPrefs.GetInt("SNIPER_PURCHASE") == 1 ||
                PlayerPrefs.GetInt("SINGLE_MACHINEGUN_PURCHASE") == 1 ||
                PlayerPrefs.GetInt("FIREGUN_PURCHASE") == 1 ||
                PlayerPrefs.GetInt("DOUBLE_MACHINEGUN_PURCHASE") == 1 ||
                PlayerPrefs.GetInt("RPG_PURCHASE") == 1)
            {
                GameObject informationCanvas = GameObject.Find("Information Alert Canvas");
                informationCanvas.GetComponent<Canvas>().enabled = true;

                GameObject OKButtonInfo = GameObject.Find("Information Alert Canvas/BG/BT Ok");
                OKButtonInfo.GetComponent<RawImage>().enabled = true;

                GameObject CanceButton = GameObject.Find("Information Alert Canvas/BG/BT Cancel");
                CanceButton.GetComponent<RawImage>().rectTransform.pivot=new Vector2(0.0f,-1.0f);

                GameObject textTerms = GameObject.Find("Information Alert Canvas/BG/Information Text");
                textTerms.GetComponent<Text>().text = "All Police To Kill And Destroy City";
            }
            else 
            {
                GameObject informationCanvas = GameObject.Find("Information Alert Canvas");
                informationCanvas.GetComponent<Canvas>().enabled = true;

                GameObject OKButtonInfo = GameObject.Find("Information Alert Canvas/BG/BT Ok");
                OKButtonInfo.GetComponent<RawImage>().enabled = false;

                GameObject CanceButton = GameObject.Find("Information Alert Canvas/BG/BT Cancel");
                CanceButton.GetComponent<RawImage>().rectTransform.pivot = new Vector2(0.5f, -1.0f);

                GameObject textTerms = GameObject.Find("Information Alert Canvas/BG/Information Text");
                textTerms.GetComponent<Text>().text = "Plz Unlock Any Gun" ;
            }
		}

        // Entering a weaponstore-tagged trigger shows the store canvas, which WeaponPlay_BT later
        // hides.
        if (other.gameObject.tag == "weaponstore")
        {
            weaponStoreCanvas.enabled = true;
        }
    }

    /// <summary>
    /// Sets the time scale back to 1 and hides the weapon store canvas.
    /// </summary>
    public void WeaponPlay_BT()
    {
        Time.timeScale = 1.0f;
        weaponStoreCanvas.enabled = false;
    }

    /// <summary>
    /// Unmatched names return early, so only exits from the same objects listed in OnTriggerEnter
    /// hide the drive button. Those exits also reset DESERT_CurentVehicle to the value saved under
    /// DESERT_ChoosedVehicle.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.transform.root.name == "Car_1")
        {
        }
        else if (other.transform.root.name == "Car_2")
        {
        }
        else if (other.transform.root.name == "Car_3")
        {
        }
        else if (other.transform.root.name == "American car")
        {
        }
        else if (other.transform.root.name == "american bus")
        {
        }
        else if (other.transform.root.name == "Taxi_Car")
        {
        }
        else if (other.transform.name == "AICar_1")
        {
        }
        else if (other.transform.name == "AICar_2")
        {
        }
        else if (other.transform.name == "AICar_3")
        {
        }
        else if (other.transform.name == "AICar_4")
        {
        }
        else if (other.transform.name == "AICar_5")
        {
        }
        else if (other.transform.name == "AICar_6")
        {
        }
        else if (other.transform.name == "AITruck_7")
        {
        }
        else if (other.transform.name == "AITruck_8")
        {
        }
        else if (other.transform.name == "AITruck_9")
        {
        }
        else if (other.transform.name == "AITruck_10")
        {
        }
        else if (other.transform.root.name == "Tank")
        {
        }
        else if (other.transform.root.name == "Ambulance")
        {
        }
        else if (other.transform.root.name == "FlyingBike")
        {
        }
        else if (other.transform.root.name == "MonoBike")
        {
        }
        else if (other.transform.root.name == "TransporterTruck")
        {
        }
        else if (other.transform.root.name == "Bike2")
        {
        }
        else {
            return;
        }
        BT_Car_Drive.enabled = false;
        int vehicle = PlayerPrefs.GetInt("DESERT_ChoosedVehicle");
        PlayerPrefs.SetInt("DESERT_CurentVehicle", vehicle);
    }

    /// <summary>
    /// Swaps the Player key between 1 and 2. Any other stored value, including an unset key read as
    /// 0, is left unchanged.
    /// </summary>
    public void TestBT()
    {
        if (PlayerPrefs.GetInt("Player") == 1)
        {
            PlayerPrefs.SetInt("Player", 2);
        }
        else if (PlayerPrefs.GetInt("Player") == 2)
        {
            PlayerPrefs.SetInt("Player", 1);
        }
    }

    /// <summary>
    /// Once per second it subtracts 0.0003 / HeartPower from heartValue. When HeartPower is 0 or
    /// below, including unset, the ratio 0.01 is used, so 0.03 drains each second and a full 1.0
    /// goes below zero after 34 ticks. With HeartPower 1, only 0.0003 drains per second.
    /// </summary>
    IEnumerator HeartScrollDecrease()
    {
        while(true)
        {
            yield return new WaitForSeconds(1.0f);
                float HeartDecreseRatio = 0.0f;
                if (PlayerPrefs.GetFloat("HeartPower") <= 0.0f)
                {
                    HeartDecreseRatio = 0.01f;
                }
                else
                {
                    HeartDecreseRatio = PlayerPrefs.GetFloat("HeartPower");
                }

                heartValue -= 0.0003f/HeartDecreseRatio;
                if (heartValue < 0.0f)
                {
                    // Works because Start launched this coroutine by its string name. It ends the
                    // drain once heartValue goes negative.
                    StopCoroutine("HeartScrollDecrease");
                }
            
        }
    }
}
