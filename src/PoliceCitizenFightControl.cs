/*
 * Tracks a police citizen's health when struck by an ENEMY-tagged vehicle that the player is
 * currently driving, showing his health canvas for five seconds, playing a knock-down and flee
 * sequence, and handling his death. A qualifying collision applies 10 damage through
 * PoliceCitizenTakeDamage, and Update runs the death steps once health is 3 or below. Police
 * deaths add to the PoliceKill preference, while the other citizens add to CitizenKill. InAirAnim
 * spins and lifts him for half a second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PoliceCitizenFightControl : MonoBehaviour
{
    public float policeCitizenHealth;
    public Scrollbar policeCitizenHealthBar;
    string policecitizenName;
    string policecitizencanvas;
    string MyName;
    /// <summary>
    /// True for the half second after InAirAnim, while Update spins and lifts him every frame.
    /// </summary>
    public bool CarInAir;

    // Use this for initialization
    void Start()
    {
        // Every instance hides the canvas of all police citizens, not only its own.
        GameObject[] policegameobject = GameObject.FindGameObjectsWithTag("policecitizen");

        foreach (GameObject policecitizen in policegameobject)
        {
            policecitizencanvas = "/Citizenes_Character/" + policecitizen.gameObject.name + "/Canvas";

            GameObject citizencanvasgo = GameObject.Find(policecitizencanvas);

            Canvas canvas = citizencanvasgo.GetComponent<Canvas>();

            canvas.enabled = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (CarInAir)
        {
            // Moves 2 degrees per axis and 0.1 units up per frame, so the total lift depends on
            // frame rate.
            transform.Rotate(2, 2, 2);
            transform.position = new Vector3(transform.position.x, transform.position.y + 0.1f, transform.position.z);
        }
        if (policeCitizenHealth <= 3)
        {
            // Cancels the flee sequence, which was started by the same name string, so it cannot
            // switch him back to running.
            StopCoroutine("policeCitizenanim");
            GetComponent<Animation>().Play("death");

            wander_Citizen citizenAni = GetComponent<wander_Citizen>();
            citizenAni.enabled = false;
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
            GetComponent<Rigidbody>().useGravity = false;
            GetComponent<CapsuleCollider>().enabled = false;

            // Health 4 sits above the threshold, so this block runs once while the object waits
            // out its three-second destroy delay.
            policeCitizenHealth = 4;
            GameHandle.KILL_TARGET++;

            // Money appears 0.5 along world x and 0.3 up from the body.
            var temppostion = new Vector3(transform.position.x + 0.5f, transform.position.y + 0.3f, transform.position.z);
            var freshObject = Instantiate(Resources.Load("Money"), temppostion, Quaternion.identity) as GameObject;

            PlayerPrefs.SetInt("PoliceKill", PlayerPrefs.GetInt("PoliceKill") + 1);

            Destroy(gameObject, 3f);
        }
    }
    

    //if police citizen is in air animation
    public void InAirAnim()
    {
        CarInAir = true;
        StartCoroutine(CarInAirAnimStop());
    }

    IEnumerator CarInAirAnimStop()
    {
        yield return new WaitForSeconds(0.5f);
        CarInAir = false;
        transform.rotation = Quaternion.Euler(0, 0, 0);
    }

    //check for if police collides with police citizen
    public void OnCollisionEnter(Collision col)
    {
        // All three checks must hold: the collider is tagged ENEMY, PlayAreaUIControl reports that
        // the player is driving, and the collider's name equals the driven vehicle's name; a
        // parked or differently named ENEMY vehicle does no damage.
        if (col.gameObject.tag == "ENEMY" && PlayAreaUIControl.MeDrive && col.gameObject.name == PlayAreaUIControl.DriveName)
        {
            policecitizenName = "Citizenes_Character/" + gameObject.name;
            GameObject policecitizenGO = GameObject.Find(policecitizenName);
            // Damage goes through the component found at the hierarchy path, so the object must be
            // named and placed to match it.
            PoliceCitizenFightControl policecitizenHelth = policecitizenGO.GetComponent<PoliceCitizenFightControl>();

            policecitizenHelth.PoliceCitizenTakeDamage(10);

            policecitizencanvas = "/Citizenes_Character/" + gameObject.name + "/Canvas";
            GameObject citizencanvasgo = GameObject.Find(policecitizencanvas);

            Canvas canvas = citizencanvasgo.GetComponent<Canvas>();
            canvas.enabled = true;
            // The hiding coroutine gets this object so that only its own canvas is hidden after
            // five seconds.
            StartCoroutine(disablepoliceCitizencanvas(gameObject));

            GameObject soundgo = GameObject.Find("ForSound");
            BGSound sound = soundgo.GetComponent<BGSound>();
            sound.ManHitPlay();
            StartCoroutine("policeCitizenanim");
            
        }
    }

    //for police citizen animation
    IEnumerator policeCitizenanim()
    {
        // Death clip for 2 seconds, then running at wander speed 1 for 20 seconds, then walking at
        // 0.5; these speeds are far above the other citizens'.
        GetComponent<Animation>().Play("death");

        yield return new WaitForSeconds(2);

        policecitizenName = "Citizenes_Character/" + gameObject.name;
        GameObject policecitizenGO = GameObject.Find(policecitizenName);
        wander_Citizen citizenAni = policecitizenGO.GetComponent<wander_Citizen>();


        gameObject.GetComponent<Animation>().Stop("walk");
        gameObject.GetComponent<Animation>().CrossFade("run");
        citizenAni.speed = 1f;

        yield return new WaitForSeconds(20);

        citizenAni.speed = 0.5f;
        gameObject.GetComponent<Animation>().Stop("run");
        gameObject.GetComponent<Animation>().CrossFade("walk");
    }

    //to disable canvas of police citizen
    IEnumerator disablepoliceCitizencanvas(GameObject temppoliceCitizen)
    {
        yield return new WaitForSeconds(5f);

        GameObject[] policegameobject = GameObject.FindGameObjectsWithTag("policecitizen");

        foreach (GameObject policecitizen in policegameobject)
        {
            // Only the canvas of the citizen that was hit is hidden.
            if (policecitizen != temppoliceCitizen) continue;
            policecitizencanvas = "/Citizenes_Character/" + policecitizen.gameObject.name + "/Canvas";

            GameObject citizencanvasgo = GameObject.Find(policecitizencanvas);

            Canvas canvas = citizencanvasgo.GetComponent<Canvas>();

            canvas.enabled = false;
        }
    }

    public void PoliceCitizenTakeDamage(float amount)
    {
        policeCitizenHealth -= amount;
        // The bar is set before clamping, and Scrollbar size stays within 0 to 1; e.g. health 33
        // goes 23, 13, 3 over three hits, and the third triggers the death steps in Update.
        policeCitizenHealthBar.size = policeCitizenHealth / 100;
        if (policeCitizenHealth < 0)
        {
            policeCitizenHealth = 0;
        }
        else if (policeCitizenHealth > 100)
        {
            policeCitizenHealth = 100;
        }
    }
}
