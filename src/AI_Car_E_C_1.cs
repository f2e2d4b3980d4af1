/*
 * Runs a spawned enemy that circles random follow points around the player, shoots at the Target
 * object every two seconds, and dies after a weapon-specific number of bullet hits. Start caches
 * the player, the Target and five FollowPoint transforms, then starts Rendom_i, which re-picks the
 * index i every 4 to 6 seconds while Update steers the NavMeshAgent toward FollowPoint[i].
 * Fire_Time gates shooting and Death_Check gates all live behaviour. When a hit empties a counter,
 * Destroy_Terrorist stops the agent, reports the kill and removes the object three seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AI_Car_E_C_1 : MonoBehaviour
{
    Transform Player;
    int oneTime;

    /// <summary>
    /// Force applied along each bullet's forward direction in Gun_To_Fire.
    /// </summary>
    int Speed = 200;

    private float PlayerDistance;

    private float CarDistance;

    private Transform Target;

    public GameObject Gun_Model;

    public GameObject RPG_Model;

    public Transform Gun_To_Fire_Pos;

    public Transform RPG_To_Fire_Pos;

    public Material[] materials;

    /// <summary>
    /// 1 while a shot's two-second cooldown is running, 0 when Update may start the next shot.
    /// </summary>
    int Fire_Time;

    /// <summary>
    /// 0 while alive; set to 1 by the hit that empties a weapon counter, after which the enemy
    /// stops turning, moving, shooting and counting hits.
    /// </summary>
    int Death_Check;

    public float MafiaHealth;
    /// <summary>
    /// Fill image lowered by a per-weapon step on every hit; it is only a display, since death is
    /// decided by the hit counters.
    /// </summary>
    public Image HealthBar;

    //Health Based on Terrorist

    public int Pistol;
    /// <summary>
    /// Hits left before death, one counter per weapon index read from the MyGun preference; only
    /// the counter of the selected weapon changes on a hit.
    /// </summary>
    public int ShotGun;
    public int Ak_47;
    public int Single_MachineGun;
    public int Double_MachineGun;
    public int FireGun;
    public int RPG;
    public int Sniper;
    public int Stand_MachineGun;

    public AudioClip Fire_Sound;

    /// <summary>
    /// Needs at least five slots, because Start overwrites indices 0 to 4 with the player's child
    /// follow points.
    /// </summary>
    public Transform[] FollowPoint;

    /// <summary>
    /// Index into FollowPoint that the agent currently heads for.
    /// </summary>
    int i;

    NavMeshAgent Agent; //nav Mash obj declare

    // Use this for initialization
    void Start()
    {
        Agent = GetComponent<NavMeshAgent>();
        Gun_Model.SetActive(true);
        RPG_Model.SetActive(false);

        // The health canvas stays hidden until the first hit.
        GetComponentInChildren<Canvas>().enabled = false;

        Player = GameObject.FindWithTag("Player").transform;
        Target = GameObject.FindWithTag("Target").transform;

        // This first pick is replaced within 4 to 6 seconds by Rendom_i.
        i = Random.Range(0, FollowPoint.Length);

        // Each path is resolved under Main_Player; if a child is absent, Find returns null and the
        // .transform access throws.
        FollowPoint[0] = GameObject.Find("Main_Player/FollowPoint_1").transform;
        FollowPoint[1] = GameObject.Find("Main_Player/FollowPoint_2").transform;
        FollowPoint[2] = GameObject.Find("Main_Player/FollowPoint_3").transform;
        FollowPoint[3] = GameObject.Find("Main_Player/FollowPoint_4").transform;
        FollowPoint[4] = GameObject.Find("Main_Player/FollowPoint_5").transform;

        StartCoroutine("Rendom_i");
    }

    // Update is called once per frame
    void Update()
    {
        if (Death_Check == 0) transform.LookAt(Player.transform);

        // Gun_To_Fire sets Fire_Time to 1 before its first yield, so once started here it blocks
        // further starts until its two-second wait ends.
        if (Fire_Time == 0 && Death_Check == 0)
        {
            StartCoroutine("Gun_To_Fire");
        }

        // Rendom_i can pick 5; with five follow points that index fails this check and the else
        // branch resets i to 0.
        if (i < FollowPoint.Length)
        {
            if (Death_Check == 0)
            {
                GetComponent<Animation>().Play("Run");
                Agent.speed = 1.5f;

                Agent = gameObject.GetComponent<NavMeshAgent>();

                Agent.SetDestination(FollowPoint[i].transform.position);
            }
        }
        else
        {
            /*If i goes forward than paralpoints, then again start from 0*/
            i = 0;
        }
    }

    IEnumerator Rendom_i()
    {
        while(true)
        {
            // The integer overload excludes the upper bound, so the wait is 4, 5 or 6 seconds and
            // the new index is 0 to 5.
            yield return new WaitForSeconds(Random.Range(4,7));
            int a = Random.Range(0,6);
           i = a;
        }
    }

    IEnumerator Gun_To_Fire()
    {
        AudioSource.PlayClipAtPoint(Fire_Sound, transform.position, 1);
        GetComponent<Animation>().Play("ak47");

        // The muzzle flash takes the fire point's rotation turned a further 90 degrees about z.
        var plushRot = Quaternion.Euler(Gun_To_Fire_Pos.transform.eulerAngles.x, Gun_To_Fire_Pos.transform.eulerAngles.y, Gun_To_Fire_Pos.transform.eulerAngles.z + 90);

        var newMuzzleFlash = Instantiate(Resources.Load("mozzel/Muzzle"), Gun_To_Fire_Pos.transform.position, plushRot) as GameObject;

        // The integer Random.Range already returns 0 to Length-1, e.g. 0, 1 or 2 for three
        // materials; an empty materials array makes the lookup throw.
        var materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));

        newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];

        GameObject bullet = Instantiate(Resources.Load("Terrorist_Bullet"), Gun_To_Fire_Pos.transform.position, Gun_To_Fire_Pos.transform.rotation) as GameObject;

        // Bullets aim at the Target object, not at the player the enemy turns to face.
        bullet.transform.LookAt(Target.transform);

        bullet.GetComponent<Rigidbody>().AddForce(bullet.transform.forward * Speed);
        // Each bullet is removed after two seconds whether or not it hits anything.
        Destroy(bullet, 2f);
        Fire_Time = 1;
        yield return new WaitForSeconds(2f);
        Fire_Time = 0;

    }

    void OnTriggerEnter(Collider other)
    {
        // Death_Check stops hits from counting during the three-second death delay.
        if (other.gameObject.tag == "Bullet" && Death_Check == 0)
        {
            //Pistol, Rocker, Ak47, Sniper, Single_m24, fire_gun, div_m24, rocket, stand_m24
            if (PlayerPrefs.GetInt("MyGun") == 0)
            {
                // Each branch repeats one pattern: show the canvas, lower the bar, schedule hiding
                // it and decrement that weapon's counter, dying when it reaches exactly zero; e.g.
                // Pistol at 4 with 0.25 steps takes a full bar to empty on the fourth hit.
                GetComponentInChildren<Canvas>().enabled = true;
                HealthBar.fillAmount -= 0.25f;

                StartCoroutine("Canvas_Disable_Coroutine");
                Pistol--;
                if (Pistol == 0)
                {
                    Death_Check = 1;
                    StartCoroutine("Destroy_Terrorist");
                }
            }
            else if (PlayerPrefs.GetInt("MyGun") == 1)
            {
                GetComponentInChildren<Canvas>().enabled = true;
                HealthBar.fillAmount -= 0.5f;

                StartCoroutine("Canvas_Disable_Coroutine");
                ShotGun--;
                if (ShotGun == 0)
                {
                    Death_Check = 1;
                    StartCoroutine("Destroy_Terrorist");
                }
            }
            else if (PlayerPrefs.GetInt("MyGun") == 2)
            {
                GetComponentInChildren<Canvas>().enabled = true;
                HealthBar.fillAmount -= 0.25f;

                StartCoroutine("Canvas_Disable_Coroutine");
                Ak_47--;
                if (Ak_47 == 0)
                {
                    Death_Check = 1;
                    StartCoroutine("Destroy_Terrorist");
                }
            }
            else if (PlayerPrefs.GetInt("MyGun") == 3)
            {
                GetComponentInChildren<Canvas>().enabled = true;
                HealthBar.fillAmount -= 0.5f;

                StartCoroutine("Canvas_Disable_Coroutine");
                Sniper--;
                if (Sniper == 0)
                {
                    Death_Check = 1;
                    StartCoroutine("Destroy_Terrorist");
                }
            }
            else if (PlayerPrefs.GetInt("MyGun") == 4)
            {
                GetComponentInChildren<Canvas>().enabled = true;
                HealthBar.fillAmount -= 0.2f;

                StartCoroutine("Canvas_Disable_Coroutine");
                Single_MachineGun--;
                if (Single_MachineGun == 0)
                {
                    Death_Check = 1;
                    StartCoroutine("Destroy_Terrorist");
                }
            }
            else if (PlayerPrefs.GetInt("MyGun") == 5)
            {
                GetComponentInChildren<Canvas>().enabled = true;
                HealthBar.fillAmount -= 0.5f;

                StartCoroutine("Canvas_Disable_Coroutine");
                FireGun--;
                if (FireGun == 0)
                {
                    Death_Check = 1;
                    StartCoroutine("Destroy_Terrorist");
                }
            }
            else if (PlayerPrefs.GetInt("MyGun") == 6)
            {
                GetComponentInChildren<Canvas>().enabled = true;
                HealthBar.fillAmount -= 0.1f;

                StartCoroutine("Canvas_Disable_Coroutine");
                Double_MachineGun--;
                if (Double_MachineGun == 0)
                {
                    Death_Check = 1;
                    StartCoroutine("Destroy_Terrorist");
                }
            }
            else if (PlayerPrefs.GetInt("MyGun") == 7)
            {
                GetComponentInChildren<Canvas>().enabled = true;
                // Takes the whole bar in one hit; the RPG counter is compared here but not
                // changed.
                HealthBar.fillAmount -= 1;

                StartCoroutine("Canvas_Disable_Coroutine");
                if (RPG == 0)
                {
                    Death_Check = 1;
                    StartCoroutine("Destroy_Terrorist");
                }
            }
            else if (PlayerPrefs.GetInt("MyGun") == 9)
            {
                // MyGun values with no branch here, such as 8, leave the enemy unchanged.
                GetComponentInChildren<Canvas>().enabled = true;
                HealthBar.fillAmount -= 0.1f;

                StartCoroutine("Canvas_Disable_Coroutine");
                Stand_MachineGun--;
                if (Stand_MachineGun == 0)
                {
                    Death_Check = 1;
                    StartCoroutine("Destroy_Terrorist");
                }
            }
        }
    }

    IEnumerator Destroy_Terrorist()
    {
        // The agent stays halted because Update only calls SetDestination while Death_Check is 0.
        Agent.Stop();

        GetComponent<Animation>().Play("death");

        // The sound and kill-count objects are both found by name and must exist in the scene.
        GameObject Go = GameObject.Find("ForSound");
        BGSound Script = Go.GetComponent<BGSound>();
        Script.ManHitPlay();

        GameObject Go1 = GameObject.Find("CITY");
        PlayAreaUIControl Script1 = Go1.GetComponent<PlayAreaUIControl>();
        Script1.Dockyard_Kill_Count();

        yield return new WaitForSeconds(3f);

        Destroy(gameObject);
    }

    IEnumerator Canvas_Disable_Coroutine()
    {
        // Each hit starts its own timer, so the canvas hides 2.5 seconds after whichever hit's
        // timer ends first.
        yield return new WaitForSeconds(2.5f);

        GetComponentInChildren<Canvas>().enabled = false;

    }
}
