/*
 * Fires the weapon picked by the "gun" PlayerPrefs value, but only when that weapon is bought and
 * has ammunition; ammunition counts live in PlayerPrefs and drop by one per shot. bulletfire is
 * the entry point. FIRETIME acts as a cooldown latch: each accepted press sets it to 1, and
 * BulletDelay clears it after a time set per weapon, so presses in between are ignored. Pistol and
 * RPG shots spawn at once, the shotgun shot spawns after a delay, and the AK47 and machine gun run
 * looping coroutines until bulletfireStop ends them. Update eases the camera each frame toward
 * poses chosen by static flags that other code can set.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class FireBullet : MonoBehaviour {
	
	public GameObject Bullet;
	public GameObject rocketbull;
	public GameObject Muzzle;
	public GameObject SmokeEffect;
	/// <summary>
	/// Each muzzle flash takes a random entry, so the array must not be empty or the index lookup
	/// throws.
	/// </summary>
	public Material[] material;
	public Animation player;
	public GameObject pistol;
	public GameObject pistol_1;
	public GameObject ak47;
	public GameObject machinegun;
	public GameObject RPG;
	
	public Transform PistolPOS;
	public Transform RifiePOS;
	public Transform RPGPOS;
	public Transform ShotGunPOS;
	public Transform CameraPOS;
	public Transform RightMachinePOS;

    /// <summary>
    /// Cooldown latch: at 0 bulletfire accepts a press, at 1 it ignores presses until BulletDelay
    /// resets it.
    /// </summary>
    private int FIRETIME;


	/// <summary>
	/// Static so other scripts can switch camera poses; true eases toward the over-shoulder aim
	/// pose, false toward the default pose with the crosshair hidden.
	/// </summary>
	public static bool CameraPosChange;
	public static bool deathcamera;
	public static bool levelcamera;
	/// <summary>
	/// Gates both the aim and the default camera blends; while false, neither pose is applied.
	/// </summary>
	public static bool check;

	public Canvas Crosshair;
	public RawImage CrosshairImage;
	public Texture pistolTexture;
	public Texture RifileTexture;
	public Texture shotgunTexture;

	void Awake(){
		// Statics keep their values across scene loads, so each new instance resets them here.
		deathcamera = false;
		CameraPosChange = false;
		levelcamera = false;
		check = true;


	}
	
	public void Start () {
		pistol.SetActive(false);
		pistol_1.SetActive(false);
		ak47.SetActive(false);
		machinegun.SetActive(false);
		RPG.SetActive(false);
	
	}
	
	void Update(){

		if(CameraPosChange){
			
			
			if(check){
				
				Vector3 tp = new Vector3 (0.857f, 0.876f, -0.276f);
				Quaternion qa = Quaternion.Euler (0, -32.081f, 0);
				// Slerp by deltaTime*1.5 covers a fixed share of the remaining gap each frame,
				// about 2.5% at 60 fps, so the motion slows near the target instead of arriving
				// exactly.
				CameraPOS.transform.localPosition = Vector3.Slerp (CameraPOS.transform.localPosition, tp, Time.deltaTime * 1.5f);
				CameraPOS.transform.localRotation = Quaternion.Slerp (CameraPOS.transform.localRotation, qa, Time.deltaTime *1f);


			}




		}
		else if(!CameraPosChange && check){
			Vector3 tp = new Vector3(0, 1.166f,-1.167f);
			Quaternion qa=Quaternion.Euler(18.9989f,0,0);
			CameraPOS.transform.localPosition =Vector3.Slerp(CameraPOS.transform.localPosition,tp,Time.deltaTime*2.5f);
			CameraPOS.transform.localRotation =Quaternion.Slerp(CameraPOS.transform.localRotation,qa,Time.deltaTime*2f);
			// Runs every frame while not aiming, so the crosshair that bulletfire enables stays
			// visible only while CameraPosChange is true.
			Crosshair.enabled = false;

		}

		//die
		if (deathcamera)
		{
			// Applied after the aim or default blend in the same frame, so both act on the
			// transform when the flags overlap.
			Vector3 tp = new Vector3(0.8909996f, 1.286999f, -2.367f);
			Quaternion qa=Quaternion.Euler(3.694465f,-3.503415f,282.4916f);
			CameraPOS.transform.localPosition =Vector3.Slerp(CameraPOS.transform.localPosition,tp,Time.deltaTime*2f);
			CameraPOS.transform.localRotation =Quaternion.Slerp(CameraPOS.transform.localRotation,qa,Time.deltaTime*2.5f);			
		}
		
		//levelup
		if (levelcamera)
		{
			Vector3 tp = new Vector3(0, 1.13f, 1.61f);
			Quaternion qa=Quaternion.Euler(10f,180f,0f);
			CameraPOS.transform.localPosition =Vector3.Slerp(CameraPOS.transform.localPosition,tp,Time.deltaTime*1.5f);
			CameraPOS.transform.localRotation =Quaternion.Slerp(CameraPOS.transform.localRotation,qa,Time.deltaTime*1f);
			
			// Clearing deathcamera stops the death pose from competing with the level-up pose from
			// the next frame on.
			deathcamera = false;
		}
		
	}


	/// <summary>
	/// Branches on "gun" values 0 to 4 (pistol, shotgun, AK47, machine gun, RPG). Each branch needs
	/// its purchase flag at 1 and ammunition above 0, and does nothing while FIRETIME is 1. An
	/// accepted press shows only that weapon's model, moves the camera to aim and starts the
	/// cooldown.
	/// </summary>
	public void bulletfire(){
	
		if(PlayerPrefs.GetInt("gun")==0 && PlayerPrefs.GetInt("PISTOL_PURCHASE")==1 &&PlayerPrefs.GetInt("PISTOL_AMO")>0) {
            if (FIRETIME == 0)
            {
                CameraPosChange = true; //카메라를 특정위치로 옮겨줌
                Crosshair.enabled = true;
                CrosshairImage.texture = pistolTexture;

                // One-second cooldown: a second pistol press within it is dropped.
                StartCoroutine(BulletDelay(1f));

                GameObject sound = GameObject.Find("ForSound");
                BGSound bs = sound.GetComponent<BGSound>();
                bs.Pistol_Sound_Effect();

                BuletFire();

                // Pistol and shotgun spend ammunition once per press here, while the automatic
                // weapons spend it per shot inside their coroutines.
                PlayerPrefs.SetInt("PISTOL_AMO", PlayerPrefs.GetInt("PISTOL_AMO") - 1);
                pistol.SetActive(true);
                pistol_1.SetActive(false);
                ak47.SetActive(false);
                machinegun.SetActive(false);
                RPG.SetActive(false);
                player.GetComponent<Animation>().CrossFade("pistol");
                player.GetComponent<Animation>()["pistol"].speed = 2f;

                FIRETIME = 1;
            }
		}
		else if(PlayerPrefs.GetInt("gun")==1 && PlayerPrefs.GetInt("SHOTGUN_PURCHASE")==1&&PlayerPrefs.GetInt("SHOTGUN_AMO")>0) {

            if (FIRETIME == 0)
            {
                CameraPosChange = true;
                Crosshair.enabled = true;
                CrosshairImage.texture = shotgunTexture;

                // The 1.8 s cooldown outlasts the 1.3 s wait in shotgundelay, so a new press can't
                // start while a shot is still pending.
                StartCoroutine(BulletDelay(1.8f));

                GameObject sound = GameObject.Find("ForSound");
                BGSound bs = sound.GetComponent<BGSound>();
                bs.Pistol_Sound_Effect();

                StartCoroutine("shotgundelay");

                // Ammunition is spent at press time, before the delayed shot spawns.
                PlayerPrefs.SetInt("SHOTGUN_AMO", PlayerPrefs.GetInt("SHOTGUN_AMO") - 1);
                pistol.SetActive(false);
                pistol_1.SetActive(true);
                ak47.SetActive(false);
                machinegun.SetActive(false);
                RPG.SetActive(false);
                player.GetComponent<Animation>().CrossFade("shotgun");

                FIRETIME = 1;
            }
		}
		
		else if(PlayerPrefs.GetInt("gun")==2 && PlayerPrefs.GetInt("AK47_PURCHASE")==1 &&PlayerPrefs.GetInt("AK47_AMO")>0){


            if (FIRETIME == 0)
            {
                CameraPosChange = true;
                Crosshair.enabled = true;
                CrosshairImage.texture = RifileTexture;

                // This branch spends no ammunition itself; Ak47Fire does that on every shot.
                StartCoroutine(BulletDelay(0.5f));

                pistol.SetActive(false);
                pistol_1.SetActive(false);
                ak47.SetActive(true);
                machinegun.SetActive(false);
                RPG.SetActive(false);

                // Started by name because bulletfireStop stops it by name, and Unity's string
                // StopCoroutine only reaches coroutines started with a string.
                StartCoroutine("Ak47Fire");

                FIRETIME = 1;
            }
		}

		else if(PlayerPrefs.GetInt("gun")==3 && PlayerPrefs.GetInt("MACHINEGUN_PURCHASE")==1&&PlayerPrefs.GetInt("MACHINEGUN_AMO")>0){
	
            if (FIRETIME == 0)
            {
                CameraPosChange = true;
                Crosshair.enabled = true;
                CrosshairImage.texture = RifileTexture;

                StartCoroutine(BulletDelay(0.2f));

                // Shared static flag, set while the machine gun fires and cleared in
                // bulletfireStop.
                BarrelRotation.on = true;

                pistol.SetActive(false);
                pistol_1.SetActive(false);
                ak47.SetActive(false);
                machinegun.SetActive(true);
                RPG.SetActive(false);

                StartCoroutine("MGFire");

                FIRETIME = 1;
            }
		}
		
		else if(PlayerPrefs.GetInt("gun")==4 && PlayerPrefs.GetInt("RPG_PURCHASE")==1&&PlayerPrefs.GetInt("RPG_AMO")>0){
			
            if (FIRETIME == 0)
            {
                CameraPosChange = true;
                // The RPG hides the crosshair instead of swapping its texture.
                Crosshair.enabled = false;

                StartCoroutine(BulletDelay(2f));

                GameObject sound = GameObject.Find("ForSound");
                BGSound bs = sound.GetComponent<BGSound>();
                bs.RPG_Sound_Effect();

                LauncherFire();
                
                
                PlayerPrefs.SetInt("RPG_AMO", PlayerPrefs.GetInt("RPG_AMO") - 1);


                pistol.SetActive(false);
                pistol_1.SetActive(false);
                ak47.SetActive(false);
                machinegun.SetActive(false);
                RPG.SetActive(true);
                // Play switches to the RPG clip at once, while the other weapons blend in with
                // CrossFade.
                player.GetComponent<Animation>().Play("RPG");

                FIRETIME = 1;
            }
		}
	}
	
	/// <summary>
	/// Ends only the automatic-fire loops; pending shotgun shots, FIRETIME and the camera flags are
	/// left as they are.
	/// </summary>
	public void bulletfireStop(){
		StopCoroutine("Ak47Fire");
		StopCoroutine("MGFire");
		BarrelRotation.on = false;
	}
	
	
	/// <summary>
	/// Spawns a bullet at the camera transform, pushes it forward with force 12, and adds a muzzle
	/// flash at PistolPOS.
	/// </summary>
	void BuletFire(){
		
		GameObject bulletGO = Instantiate(Bullet,CameraPOS.transform.position,CameraPOS.transform.rotation) as GameObject;
		
		bulletGO.GetComponent<Rigidbody>().AddForce(bulletGO.transform.forward*12);
		
		
		//MuzzleFlash_Effect
		GameObject flasheffects;
		
		Quaternion rotateT =Quaternion.Euler( PistolPOS.transform.eulerAngles.x+90, PistolPOS.transform.eulerAngles.y,PistolPOS.transform.eulerAngles.z );
		flasheffects = Instantiate(Muzzle,PistolPOS.transform.position,rotateT) as GameObject;
		
		// Random.Range with int arguments excludes the upper bound, so with 3 materials the index
		// is 0, 1 or 2; RoundToInt leaves it unchanged.
		int materialId = Mathf.RoundToInt(Random.Range(0,material.Length));
		flasheffects.GetComponent<Renderer>().material = material[materialId];
		
	}
	
	/// <summary>
	/// Waits 1.3 s, then spawns one bullet and a muzzle flash at ShotGunPOS in the same way as
	/// BuletFire.
	/// </summary>
	IEnumerator shotgundelay(){
		yield return new WaitForSeconds(1.3f);
		
		GameObject bulletGO = Instantiate(Bullet,CameraPOS.transform.position,CameraPOS.transform.rotation) as GameObject;
		
		bulletGO.GetComponent<Rigidbody>().AddForce(bulletGO.transform.forward*12);
		
		Quaternion rotateR =Quaternion.Euler( ShotGunPOS.transform.eulerAngles.x+90, ShotGunPOS.transform.eulerAngles.y,ShotGunPOS.transform.eulerAngles.z );
		GameObject flasheffects1 = Instantiate(Muzzle,ShotGunPOS.transform.position,rotateR) as GameObject;
		
		int materialId = Mathf.RoundToInt(Random.Range(0,material.Length));
		flasheffects1.GetComponent<Renderer>().material = material[materialId];
	}
	
	void LauncherFire(){
		
		//rocket_bullet_fire
		
		GameObject bulletGO = Instantiate(rocketbull,RPGPOS.transform.position,RPGPOS.transform.rotation) as GameObject;
		// Rockets get force 9, below the 12 to 13 used for bullets.
		bulletGO.GetComponent<Rigidbody>().AddForce(bulletGO.transform.forward * 9);
	}
	
	/// <summary>
	/// Loops until stopped. Each pass with ammunition plays a sound, spends one round, spawns a
	/// bullet with force 13 and a flash at RifiePOS, and replays the ak47 clip at 4.5 times speed.
	/// At zero ammunition it keeps looping without firing until bulletfireStop ends it.
	/// </summary>
	IEnumerator Ak47Fire(){
		
		while(true){
			
			if(PlayerPrefs.GetInt("AK47_AMO") > 0) {


				GameObject sound = GameObject.Find("ForSound");
				BGSound bs = sound.GetComponent<BGSound>();
				bs.Ak_47_Sound_Effect();


				PlayerPrefs.SetInt("AK47_AMO", PlayerPrefs.GetInt("AK47_AMO") - 1);

				GameObject bulletGO = Instantiate(Bullet, CameraPOS.transform.position, CameraPOS.transform.rotation) as GameObject;
				

				Quaternion rotateR = Quaternion.Euler(RifiePOS.transform.eulerAngles.x + 90, RifiePOS.transform.eulerAngles.y, RifiePOS.transform.eulerAngles.z);
				GameObject flasheffect = Instantiate(Muzzle, RifiePOS.transform.position, rotateR) as GameObject;
				
				int materialId = Mathf.RoundToInt (Random.Range (0, material.Length));
				flasheffect.GetComponent<Renderer> ().material = material [materialId];
				
				
				bulletGO.GetComponent<Rigidbody>().AddForce(bulletGO.transform.forward * 13);
			
				
				player.GetComponent<Animation>().CrossFade("ak47");
				player.GetComponent<Animation>()["ak47"].speed = 4.5f;
			
			}
			// The wait runs whether or not a shot fired, which caps fire at about 10 shots per
			// second.
			yield return new WaitForSeconds(0.1f);
		}
	}
	
	/// <summary>
	/// Same cycle as Ak47Fire but with machine-gun sound and animation, spawning both a muzzle
	/// flash and a smoke effect at RightMachinePOS.
	/// </summary>
	IEnumerator MGFire(){
		
		while(true){
			
			if(PlayerPrefs.GetInt("MACHINEGUN_AMO")>0) {


				GameObject sound = GameObject.Find("ForSound");
				BGSound bs = sound.GetComponent<BGSound>();
				bs.Single_MachineGun_Sound_Effect();


				PlayerPrefs.SetInt("MACHINEGUN_AMO", PlayerPrefs.GetInt("MACHINEGUN_AMO") - 1);

				GameObject bulletGO = Instantiate(Bullet, CameraPOS.transform.position, CameraPOS.transform.rotation) as GameObject;


				bulletGO.GetComponent<Rigidbody>().AddForce(bulletGO.transform.forward * 13);
			
				player.GetComponent<Animation>().Play("machinegun");
				player.GetComponent<Animation>()["machinegun"].speed = 1.5f;
			
				Quaternion rotateR = Quaternion.Euler(RightMachinePOS.transform.eulerAngles.x + 90, RightMachinePOS.transform.eulerAngles.y, RightMachinePOS.transform.eulerAngles.z);
				
				GameObject flasheffects= Instantiate(Muzzle,RightMachinePOS.transform.position,rotateR)as GameObject;
				Instantiate(SmokeEffect,RightMachinePOS.transform.position,rotateR);
				
				int materialId =Mathf.RoundToInt(Random.Range(0,material.Length));
				flasheffects.GetComponent<Renderer>().material = material[materialId];
			}
			yield return new WaitForSeconds(0.1f);
		}
	}

    /// <summary>
    /// Reopens bulletfire after the weapon's cooldown, for example 0.2 s for the machine gun or 2 s
    /// for the RPG.
    /// </summary>
    IEnumerator BulletDelay(float time)
    {
        yield return new WaitForSeconds(time);

        FIRETIME = 0;
    }
}
