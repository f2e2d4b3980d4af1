/*
 * Drives the player's weapons: a press (the F key or the public OnPointerDown) reads the selected
 * gun index and its purchase and ammo entries from PlayerPrefs, shows the matching gun model and
 * starts a named coroutine that spawns muzzle flashes and bullet rigidbodies, and a release
 * (OnPointerUp) stops the looping coroutines and restores the joystick. Update blends a second
 * camera toward a fixed aiming pose while aiming and restores the normal view once afterwards,
 * using static flags that other classes can also read and set. FireTime is the shared cooldown
 * flag that the fire coroutines set and clear. Update also shows the MissionFailed canvas when
 * missiles run out before enough vehicle kills.
 */
using UnityEngine;
using System.Collections;

public class Run_Bullet : MonoBehaviour {

    public GameObject PlayerBullet;
    public GameObject RPGBullet;
    public Animation player;
    public GameObject flame;
    public GameObject joystick;

    /// <summary>
    /// Particle controller on the flame object, fetched in Start; only the FireGun coroutine starts
    /// it, and OnPointerUp stops it for every gun.
    /// </summary>
    private ParticleEmmit pe;
    /// <summary>
    /// Cooldown flag: 0 means a new shot may start, 1 means a single-shot weapon is still cycling.
    /// Update only passes an F press through while it is 0.
    /// </summary>
    int FireTime = 0;

    public GameObject Mozzel;

    /// <summary>
    /// Pool of muzzle-flash materials, one picked at random per flash; it must hold at least one
    /// entry or the index lookup throws.
    /// </summary>
    public Material[] Materials;    

    public Transform Pistol_Mozzel_Pos;
    public Transform ShotGun_Mozzel_Pos;
    public Transform Ak_47_Mozzel_Pos;
    public Transform Single_MachineGun_Mozzel_Pos;
    public Transform Double_MachineGun_Mozzel_Pos_Right;
    public Transform Double_MachineGun_Mozzel_Pos_Left;
    public Transform FireGun_Mozzel_Pos;
    public Transform RPG_Mozzel_Pos;
    public Transform SniperPOS;
    public Transform Stand_MachineGun_Mozzel_Pos;
    public Animation Stand_MachineGun_Fire_Ani;

    /// <summary>
    /// Indexed by gun: entries 0 to 5 belong to guns 0 to 5, entries 6 and 7 are both shown for gun
    /// 6, and entry 8 is for gun 7, so at least nine entries are needed.
    /// </summary>
    public GameObject[] Big_Gun_Model;    
    
    public Transform CameraPOS;

    /// <summary>
    /// Static so other scripts can see them; they outlive a scene reload, which is why Awake resets
    /// them. CameraPosChange means aiming is on, and check enables Update's camera handling.
    /// </summary>
    public static bool CameraPosChange;
    public static bool deathcamera;
    public static bool levelcamera;
    public static bool check;

    public Canvas Crosshair;
    public UnityEngine.UI.RawImage CrosshairImage;

    public Texture pistolTexture;
    public Texture RifileTexture;
    public Texture shotgunTexture;

    public Transform Missile_Pos;
    /// <summary>
    /// Public, but Start overwrites it, so the value set in the Inspector is not used.
    /// </summary>
    public int Total_Missile;
    public Camera PlayerCamera;
    public Camera GunCamera;

    /// <summary>
    /// Resets the static flags each time the object loads, because static values would otherwise
    /// keep their state from the previous scene.
    /// </summary>
    void Awake()
    {
        deathcamera = false;
        CameraPosChange = false;
        levelcamera = false;
        check = true;
    }
	void Start () {
        // A PoliceMissile value of 0 gives 6 missiles and any other value gives 4. The fail check
        // in Update pairs these with a kill target of 3 and 2.
        if (PlayerPrefs.GetInt("PoliceMissile") == 0)
        {
            Total_Missile = 6;
        }

        else
        {
            Total_Missile = 4;
        }
        PlayerCamera.enabled = true;
        GunCamera.enabled = false;
        // Only the Inspector-assigned flame object is searched, so it must carry a ParticleEmmit
        // component.
        pe = flame.GetComponent<ParticleEmmit>();

        
	}

    /// <summary>
    /// Set to false while the gun camera is blending in, so the restore branch below runs exactly
    /// once per aim session and then sets it back to true.
    /// </summary>
    bool check1 = true;
	// Update is called once per frame
	void Update () {

        // Gun 9 skips all camera switching, so that weapon fires from the normal player view.
        if (PlayerPrefs.GetInt("MyGun") == 9)
        {

        }

        else
        {
            if (CameraPosChange == true)
            {
                if (check == true)
                {
                    PlayerCamera.enabled = false;
                    GunCamera.enabled = true;
                    PlayerAnimationControl.TouchCheck = true;

                    // Fixed local target pose for CameraPOS while aiming. Bullets spawn from
                    // CameraPOS, so this pose also sets where shots come from.
                    Vector3 CameraPos = new Vector3(0.857f, 0.876f, -0.276f);
                    Quaternion CameraRotation = Quaternion.Euler(0, -32.081f, 0);

                    // Slerp with t = deltaTime * 1.5 moves a fraction of the remaining distance
                    // each frame (about 2.5% at 60 fps), so the camera eases in and only
                    // approaches the target without landing on it exactly.
                    CameraPOS.transform.localPosition = Vector3.Slerp(CameraPOS.transform.localPosition, CameraPos, Time.deltaTime * 1.5f);
                    CameraPOS.transform.localRotation = Quaternion.Slerp(CameraPOS.transform.localRotation, CameraRotation, Time.deltaTime * 1.0f);

                    check1 = false;
                }
            }

            else
            {
                // Restore path: it needs check to still be true and check1 to be false, meaning an
                // aim happened. It then clears check, so it stays idle until the next
                // OnPointerDown sets check again.
                if (CameraPosChange == false)
                {
                    if (check == true)
                    {
                        if (check1 == false)
                        {
                            transform.parent.rotation = Quaternion.Euler(0, 0, 0);

                            // Found by a hard-coded hierarchy path on every restore; if that path
                            // is missing, Find returns null and the rotation line throws.
                            GameObject horizontalPivot = GameObject.Find("Main_Player/sceneSetUp/horizontalPivot");
                            horizontalPivot.transform.rotation = Quaternion.Euler(270, 315, 0);
                            PlayerCamera.enabled = true;
                            GunCamera.enabled = false;
                            PlayerAnimationControl.TouchCheck = false;
                            Crosshair.enabled = false;
                            check = false;
                            check1 = true;
                        }
                    }
                }
            }
        }
        GameObject PlayArea = GameObject.Find("CITY");
        PlayAreaUIControl PlayArea1= PlayArea.GetComponent<PlayAreaUIControl>();
        // Example: with PoliceMissile 0 there are 6 missiles and the target is 3 kills. If 2 kills
        // are scored when Total_Missile reaches 0, the MissionFailed canvas is enabled. This is
        // checked every frame, so the canvas is re-enabled for as long as the condition holds.
        if(PlayArea1.Vehicle_Kill < (PlayerPrefs.GetInt("PoliceMissile") == 0 ? 3 : 2) && Total_Missile == 0)
        {
            GameObject MissionFailed = GameObject.Find("MissionFailed");
            MissionFailed.GetComponent<Canvas>().enabled = true;
        }

        // Keyboard path for the same press/release methods. The FireTime check here blocks
        // re-presses during a single-shot cooldown, but the UI path has no such check.
        if (Input.GetKeyDown(KeyCode.F) && FireTime == 0)
        {
            OnPointerDown();
        }
        if (Input.GetKeyUp(KeyCode.F))
        {
            OnPointerUp();
        }
	}

    /// <summary>
    /// Sets check so Update's camera logic runs again and hides the joystick. Only the first branch
    /// whose gun index, purchase flag of 1 and positive ammo all match fires. If none match, the
    /// press still hides the joystick but fires nothing.
    /// </summary>
    public void OnPointerDown()
    {
        check = true;
        joystick.SetActive(false);
        if (PlayerPrefs.GetInt("MyGun") == 0 && PlayerPrefs.GetInt("PISTOL_PURCHASE") == 1 && PlayerPrefs.GetInt("PISTOL_AMO") > 0)
        {
            // The FireTime test comes before everything here, so a press during the pistol's 1 s
            // cooldown doesn't switch the camera or spend ammo.
            if (FireTime == 0)
            {
                CameraPosChange = true;
                Crosshair.enabled = true;
                CrosshairImage.texture = pistolTexture;

                for (int i = 0; i < Big_Gun_Model.Length; i++)
                {
                    Big_Gun_Model[i].SetActive(false);
                }

                Big_Gun_Model[0].SetActive(true);

                StartCoroutine("Pistol");
                player.GetComponent<Animation>().CrossFade("pistol");
                player.GetComponent<Animation>()["pistol"].speed = 2;

                // One ammo point is spent per press. For the automatic guns below this also holds,
                // so holding the trigger costs 1 however many bullets the loop spawns.
                PlayerPrefs.SetInt("PISTOL_AMO", PlayerPrefs.GetInt("PISTOL_AMO") - 1);
            }
        }

        else if (PlayerPrefs.GetInt("MyGun") == 1 && PlayerPrefs.GetInt("SHOTGUN_PURCHASE") == 1 && PlayerPrefs.GetInt("SHOTGUN_AMO") > 0)
        {
            // Unlike the pistol, the camera and crosshair switch here even while FireTime is 1;
            // only the model, coroutine and ammo use are gated.
            CameraPosChange = true;
            Crosshair.enabled = true;
            CrosshairImage.texture = shotgunTexture;

            if (FireTime == 0)
            {
                for (int i = 0; i < Big_Gun_Model.Length; i++)
                {
                    Big_Gun_Model[i].SetActive(false);
                }

                Big_Gun_Model[1].SetActive(true);

                StartCoroutine("ShotGun");
                player.GetComponent<Animation>().CrossFade("shotgun");

                PlayerPrefs.SetInt("SHOTGUN_AMO", PlayerPrefs.GetInt("SHOTGUN_AMO") - 1);
            }
        }

        else if (PlayerPrefs.GetInt("MyGun") == 2 && PlayerPrefs.GetInt("AK_47_PURCHASE") == 1 && PlayerPrefs.GetInt("AK_47_AMO") > 0)
        {
            CameraPosChange = true;
            Crosshair.enabled = true;
            CrosshairImage.texture = RifileTexture;

            if (FireTime == 0)
            {
                for (int i = 0; i < Big_Gun_Model.Length; i++)
                {
                    Big_Gun_Model[i].SetActive(false);
                }

                Big_Gun_Model[2].SetActive(true);

                StartCoroutine("Ak_47");

                PlayerPrefs.SetInt("AK_47_AMO", PlayerPrefs.GetInt("AK_47_AMO") - 1);
            }
        }

        else if (PlayerPrefs.GetInt("MyGun") == 3 && PlayerPrefs.GetInt("SNIPER_PURCHASE") == 1 && PlayerPrefs.GetInt("SNIPER_AMO") > 0)
        {
            CameraPosChange = true;
            Crosshair.enabled = false;

            // Started before the FireTime test, so every sniper press schedules FireTime to return
            // to 0 after 1.8 s, even a press made during a cooldown.
            StartCoroutine(BulletDelay(1.8f));

            if (FireTime == 0)
            {
                for (int i = 0; i < Big_Gun_Model.Length; i++)
                {
                    Big_Gun_Model[i].SetActive(false);
                }

                Big_Gun_Model[3].SetActive(true);

                StartCoroutine("Sniper");

                PlayerPrefs.SetInt("SNIPER_AMO", PlayerPrefs.GetInt("SNIPER_AMO") - 1);

                player.GetComponent<Animation>().CrossFade("sniper");

                // The sniper sets its own cooldown here, because the Sniper coroutine never
                // touches FireTime. BulletDelay clears it after 1.8 s.
                FireTime = 1;
            }
        }

        else if (PlayerPrefs.GetInt("MyGun") == 4 && PlayerPrefs.GetInt("SINGLE_MACHINEGUN_PURCHASE") == 1 && PlayerPrefs.GetInt("SINGLE_MACHINEGUN_AMO") > 0)
        {
            // The single machine gun, flamethrower and double machine gun branches have no
            // FireTime test, so each press restarts their looping coroutine right away.
            CameraPosChange = true;
            Crosshair.enabled = true;
            CrosshairImage.texture = RifileTexture;

            for (int i = 0; i < Big_Gun_Model.Length; i++)
            {
                Big_Gun_Model[i].SetActive(false);
            }

            Big_Gun_Model[4].SetActive(true);

            StartCoroutine("Single_MachineGun");

            PlayerPrefs.SetInt("SINGLE_MACHINEGUN_AMO", PlayerPrefs.GetInt("SINGLE_MACHINEGUN_AMO") - 1);
        }

        else if (PlayerPrefs.GetInt("MyGun") == 5 && PlayerPrefs.GetInt("FIREGUN_PURCHASE") == 1 && PlayerPrefs.GetInt("FIREGUN_AMO") > 0)
        {
            CameraPosChange = true;
            Crosshair.enabled = false;

            for (int i = 0; i < Big_Gun_Model.Length; i++)
            {
                Big_Gun_Model[i].SetActive(false);
            }

            Big_Gun_Model[5].SetActive(true);

            StartCoroutine("FireGun");

            PlayerPrefs.SetInt("FIREGUN_AMO", PlayerPrefs.GetInt("FIREGUN_AMO") - 1);
        }

        else if (PlayerPrefs.GetInt("MyGun") == 6 && PlayerPrefs.GetInt("DOUBLE_MACHINEGUN_PURCHASE") == 1 && PlayerPrefs.GetInt("DOUBLE_MACHINEGUN_AMO") > 0)
        {
            CameraPosChange = true;
            Crosshair.enabled = true;
            CrosshairImage.texture = RifileTexture;

            for (int i = 0; i < Big_Gun_Model.Length; i++)
            {
                Big_Gun_Model[i].SetActive(false);
            }

            // Both halves of the double gun are shown, matching the two muzzle flashes spawned per
            // loop in Double_MachineGun.
            Big_Gun_Model[6].SetActive(true);
            Big_Gun_Model[7].SetActive(true);

            StartCoroutine("Double_MachineGun");

            PlayerPrefs.SetInt("DOUBLE_MACHINEGUN_AMO", PlayerPrefs.GetInt("DOUBLE_MACHINEGUN_AMO") - 1);
        }

        else if (PlayerPrefs.GetInt("MyGun") == 7 && PlayerPrefs.GetInt("RPG_PURCHASE") == 1 && PlayerPrefs.GetInt("RPG_AMO") > 0)
        {
            CameraPosChange = true;
            Crosshair.enabled = false;

            if (FireTime == 0)
            {
                for (int i = 0; i < Big_Gun_Model.Length; i++)
                {
                    Big_Gun_Model[i].SetActive(false);
                }

                Big_Gun_Model[8].SetActive(true);
                StartCoroutine("RPG");
                player.GetComponent<Animation>().Play("RPG");

                PlayerPrefs.SetInt("RPG_AMO", PlayerPrefs.GetInt("RPG_AMO") - 1);
            }
        }

        else if (PlayerPrefs.GetInt("MyGun") == 9)
        {
            // Gun 9 needs no purchase flag and spends no ammo, and it changes neither camera nor
            // crosshair.
            StartCoroutine("Stand_MachineGun");
        }

        else if (PlayerPrefs.GetInt("MyGun") == 10 && Total_Missile > 0)
        {
            Total_Missile--;
            StartCoroutine("Missile_Fire");
        }
    }

    /// <summary>
    /// Stopping by name only affects coroutines started with a string name, which is how
    /// OnPointerDown starts them. Pistol, ShotGun, Sniper and RPG are not stopped, so a quick
    /// release doesn't cancel a shot that is already queued.
    /// </summary>
    public void OnPointerUp()
    {
        StopCoroutine("Ak_47");
        StopCoroutine("Single_MachineGun");
        StopCoroutine("Double_MachineGun");
        StopCoroutine("FireGun");
        StopCoroutine("Stand_MachineGun");
        StopCoroutine("Missile_Fire");

        pe.StopParticleSystems();

        // The joystick comes back only for guns 0 to 7. Guns 9 and 10, or any other index, leave
        // it hidden.
        if (PlayerPrefs.GetInt("MyGun") == 0 || 
            PlayerPrefs.GetInt("MyGun") == 1 ||
            PlayerPrefs.GetInt("MyGun") == 2 ||
            PlayerPrefs.GetInt("MyGun") == 3 ||
            PlayerPrefs.GetInt("MyGun") == 4 ||
            PlayerPrefs.GetInt("MyGun") == 5 ||
            PlayerPrefs.GetInt("MyGun") == 6 ||
            PlayerPrefs.GetInt("MyGun") == 7  )
        {
            joystick.SetActive(true);
        }
        
        else
        {
            joystick.SetActive(false);
        }
    }

    /// <summary>
    /// Fires at once, then holds FireTime at 1 for one second. The press handler and Update both
    /// check this before another pistol shot can start.
    /// </summary>
    IEnumerator Pistol()
    {
        GameObject Go = GameObject.Find("ForSound");
        BGSound Script = Go.GetComponent<BGSound>();
        Script.Pistol_Sound_Effect();        

        // The muzzle's Euler X is offset by 90 degrees so the flash prefab faces along the barrel.
        // The same offset is used for every muzzle flash below except the stand gun.
        Quaternion pistolpos = Quaternion.Euler(Pistol_Mozzel_Pos.transform.eulerAngles.x + 90f, Pistol_Mozzel_Pos.transform.eulerAngles.y, Pistol_Mozzel_Pos.transform.eulerAngles.z);
        GameObject newMuzzleFlash = Instantiate(Mozzel, Pistol_Mozzel_Pos.transform.position, pistolpos) as GameObject;
        // The integer overload of Random.Range excludes the upper bound: with 3 materials it
        // returns 0, 1 or 2. That keeps the index in range, and RoundToInt leaves it unchanged.
        var materialId = Mathf.RoundToInt(Random.Range(0, Materials.Length));
        newMuzzleFlash.GetComponent<Renderer>().material = Materials[materialId];
        // The bullet spawns from the aiming camera's pose rather than the muzzle, so it travels
        // along the view direction whatever the gun model's angle.
        GameObject tt = Instantiate(PlayerBullet, CameraPOS.transform.position, CameraPOS.transform.rotation) as GameObject;
        tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * 80);
        FireTime = 1;
        yield return new WaitForSeconds(1);
        FireTime = 0;
    }

    /// <summary>
    /// FireTime is raised before the wait, so the shot itself comes 1.3 s after the press and no
    /// other shot can start during that delay.
    /// </summary>
    IEnumerator ShotGun()
    {
        FireTime = 1;
        yield return new WaitForSeconds(1.3f);
        FireTime = 0;       
        GameObject Go = GameObject.Find("ForSound");
        BGSound Script = Go.GetComponent<BGSound>();
        Script.ShotGun_Sound_Effect();        

        Quaternion shotpos = Quaternion.Euler(ShotGun_Mozzel_Pos.transform.eulerAngles.x + 90f, ShotGun_Mozzel_Pos.transform.eulerAngles.y, ShotGun_Mozzel_Pos.transform.eulerAngles.z);
        GameObject newMuzzleFlash = Instantiate(Mozzel, ShotGun_Mozzel_Pos.transform.position, shotpos) as GameObject;
        var materialId = Mathf.RoundToInt(Random.Range(0, Materials.Length));
        newMuzzleFlash.GetComponent<Renderer>().material = Materials[materialId];

        GameObject tt = Instantiate(PlayerBullet, CameraPOS.transform.position, CameraPOS.transform.rotation) as GameObject;
        tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * 100);
    }

    /// <summary>
    /// Loops until OnPointerUp stops it: one bullet every 0.3 s, about 3.3 shots per second. The
    /// animation is cross-faded again on each shot at 4.5 times speed.
    /// </summary>
    IEnumerator Ak_47()
    {        
        while (true)
        {
            GameObject Go = GameObject.Find("ForSound");
            BGSound Script = Go.GetComponent<BGSound>();
            Script.Ak_47_Sound_Effect();            

            Quaternion akpos = Quaternion.Euler(Ak_47_Mozzel_Pos.transform.eulerAngles.x + 90f, Ak_47_Mozzel_Pos.transform.eulerAngles.y, Ak_47_Mozzel_Pos.transform.eulerAngles.z);
            GameObject newMuzzleFlash1 = Instantiate(Mozzel, Ak_47_Mozzel_Pos.transform.position, akpos) as GameObject;
            var materialId = Mathf.RoundToInt(Random.Range(0, Materials.Length));
            newMuzzleFlash1.GetComponent<Renderer>().material = Materials[materialId];

            GameObject tt = Instantiate(PlayerBullet, CameraPOS.transform.position, CameraPOS.transform.rotation) as GameObject;
            tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * 100);
            player.GetComponent<Animation>().CrossFade("ak47");
            player.GetComponent<Animation>()["ak47"].speed = 4.5f;

            yield return new WaitForSeconds(0.3f);
        }
    }

    /// <summary>
    /// Repeats every 0.1 s, about 10 shots per second. Play restarts the clip on each shot instead
    /// of blending into it.
    /// </summary>
    IEnumerator Single_MachineGun()
    {       
        while (true)
        {
            GameObject Go = GameObject.Find("ForSound");
            BGSound Script = Go.GetComponent<BGSound>();
            Script.Single_MachineGun_Sound_Effect();         

            Quaternion machinepos = Quaternion.Euler(Single_MachineGun_Mozzel_Pos.transform.eulerAngles.x + 90f, Single_MachineGun_Mozzel_Pos.transform.eulerAngles.y, Single_MachineGun_Mozzel_Pos.transform.eulerAngles.z);
            GameObject newMuzzleFlash1 = Instantiate(Mozzel, Single_MachineGun_Mozzel_Pos.transform.position, machinepos) as GameObject;
            var materialId = Mathf.RoundToInt(Random.Range(0, Materials.Length));
            newMuzzleFlash1.GetComponent<Renderer>().material = Materials[materialId];

            GameObject tt = Instantiate(PlayerBullet, CameraPOS.transform.position, CameraPOS.transform.rotation) as GameObject;
            tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * 100);
            player.GetComponent<Animation>().Play("machinegun");
            player.GetComponent<Animation>()["machinegun"].speed = 1.5f;
            yield return new WaitForSeconds(0.1f);
        }
    }

    /// <summary>
    /// Two flashes are spawned, one per barrel, each with its own random material, but only one
    /// bullet leaves from the camera per 0.1 s cycle.
    /// </summary>
    IEnumerator Double_MachineGun()
    {            
        while (true)
        {
            GameObject Go = GameObject.Find("ForSound");
            BGSound Script = Go.GetComponent<BGSound>();
            Script.Double_MachineGun_Sound_Effect();       

            Quaternion machinepos = Quaternion.Euler(Double_MachineGun_Mozzel_Pos_Right.transform.eulerAngles.x + 90f, Double_MachineGun_Mozzel_Pos_Right.transform.eulerAngles.y, Double_MachineGun_Mozzel_Pos_Right.transform.eulerAngles.z);
            GameObject newMuzzleFlash1 = Instantiate(Mozzel, Double_MachineGun_Mozzel_Pos_Right.transform.position, machinepos) as GameObject;
            var materialId = Mathf.RoundToInt(Random.Range(0, Materials.Length));
            newMuzzleFlash1.GetComponent<Renderer>().material = Materials[materialId];

            Quaternion machinepos1 = Quaternion.Euler(Double_MachineGun_Mozzel_Pos_Left.transform.eulerAngles.x + 90f, Double_MachineGun_Mozzel_Pos_Left.transform.eulerAngles.y, Double_MachineGun_Mozzel_Pos_Left.transform.eulerAngles.z);
            GameObject newMuzzleFlash2 = Instantiate(Mozzel, Double_MachineGun_Mozzel_Pos_Left.transform.position, machinepos1) as GameObject;
            var materialId1 = Mathf.RoundToInt(Random.Range(0, Materials.Length));
            newMuzzleFlash2.GetComponent<Renderer>().material = Materials[materialId1];

            GameObject tt = Instantiate(PlayerBullet, CameraPOS.transform.position, CameraPOS.transform.rotation) as GameObject;
            tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * 100);
            player.GetComponent<Animation>().Play("doublemachinegun");
            player.GetComponent<Animation>()["doublemachinegun"].speed = 1.2f;
            yield return new WaitForSeconds(0.1f);
        }
    }

    /// <summary>
    /// The sound plays at once and the bullet spawns 1.3 s later. The cooldown is handled by the
    /// press handler and BulletDelay, not here.
    /// </summary>
    IEnumerator Sniper()
    {       
        GameObject Go = GameObject.Find("ForSound");
        BGSound Script = Go.GetComponent<BGSound>();
        Script.Sniper_Sound_Effect();

        yield return new WaitForSeconds(1.3f);         
        GameObject tt = Instantiate(PlayerBullet, CameraPOS.transform.position, CameraPOS.transform.rotation) as GameObject;
        tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * 100);
    }
    /// <summary>
    /// Restarts the flame particles and launches a weaker bullet (force 50) every 0.5 s. No muzzle
    /// flash is spawned, and the flame keeps running until OnPointerUp stops it.
    /// </summary>
    IEnumerator FireGun()
    {        
        while (true)
        {
            GameObject Go = GameObject.Find("ForSound");
            BGSound Script = Go.GetComponent<BGSound>();
            Script.FireGun_Sound_Effect();

            pe.StartParticleSystems();
            GameObject tt = Instantiate(PlayerBullet, CameraPOS.transform.position, CameraPOS.transform.rotation) as GameObject;
            tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * 50);
            player.GetComponent<Animation>().Play("firegun");
            yield return new WaitForSeconds(0.5f);            
        }
    }

    /// <summary>
    /// Waits 0.1 s so the RPG animation started by the press can begin first. FireTime stays 0
    /// during that short window and is raised only after the rocket spawns.
    /// </summary>
    IEnumerator RPG()
    {
        yield return new WaitForSeconds(0.1f);        
        GameObject Go = GameObject.Find("ForSound");
        BGSound Script = Go.GetComponent<BGSound>();
		Script.RPG_Sound_Effect();
        
        // The rocket spawns at the launcher muzzle with its rotation, not at the camera. Its small
        // force of 8 means the RPGBullet prefab is left to handle its own flight.
        GameObject tt = Instantiate(RPGBullet, RPG_Mozzel_Pos.transform.position, RPG_Mozzel_Pos.transform.rotation) as GameObject;
        tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * 8);
        FireTime = 1;
        yield return new WaitForSeconds(1);
        FireTime = 0;
    }

    /// <summary>
    /// Spawns a bullet from this object's own transform and then holds FireTime for one second, the
    /// same cooldown pattern as Pistol and RPG.
    /// </summary>
    IEnumerator Missile()
    {        
        GameObject tt = Instantiate(PlayerBullet, transform.position, transform.rotation) as GameObject;
        tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * 9);
        FireTime = 1;
        yield return new WaitForSeconds(1);
        FireTime = 0;
    }

    /// <summary>
    /// Fires every 0.13 s, about 7.7 shots per second. The flash prefab is loaded from Resources on
    /// each shot and removed after 0.5 s.
    /// </summary>
    IEnumerator Stand_MachineGun()
    {           
        while (true)
        {
            GameObject Go = GameObject.Find("ForSound");
            BGSound Script = Go.GetComponent<BGSound>();
            Script.Stand_MachineGun_Sound_Effect();        

            Stand_MachineGun_Fire_Ani["Fire_Animation"].speed = 3f;
            Stand_MachineGun_Fire_Ani.Play("Fire_Animation");
            GameObject newMuzzleFlash = Instantiate(Resources.Load("mozzel/realbull"), Stand_MachineGun_Mozzel_Pos.transform.position, Stand_MachineGun_Mozzel_Pos.transform.rotation) as GameObject;
            Destroy(newMuzzleFlash, 0.5f);
            // Fired from this object's transform, since gun 9 never moves the aiming camera. Each
            // bullet is destroyed after 2 s so the loop doesn't pile up objects.
            GameObject tt = Instantiate(PlayerBullet, transform.position, transform.rotation) as GameObject;
            tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * 100);
            Destroy(tt, 2f);
            yield return new WaitForSeconds(0.13f);
        }
    }

    IEnumerator Missile_Fire()
    {
        // A zero-second wait still suspends the coroutine until a later frame, so the missile
        // spawns on the next frame, not inside OnPointerDown.
        yield return new WaitForSeconds(0f);
        GameObject M1 = Instantiate(Resources.Load("Missile"), Missile_Pos.transform.position, Missile_Pos.transform.rotation) as GameObject;
    }

    /// <summary>
    /// Clears the cooldown after the given delay; the sniper branch uses it with 1.8 s.
    /// </summary>
    IEnumerator BulletDelay(float time)
    {
        yield return new WaitForSeconds(time);
        FireTime = 0;
    }
}
