/*
 * Tracks a girl citizen's health when the player's car hits her, showing her health canvas for
 * five seconds, playing a knock-down and flee sequence, and handling her death. Each PlayerCar
 * collision removes 10 health through GirlCitizenTakeDamage, and Update runs the death steps once
 * health falls to 3 or below. Her canvas is found by the path Citizenes_Character/<object
 * name>/Canvas, so she must sit directly under that root with a child named Canvas. InAirAnim
 * spins and lifts her for half a second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GirlCitizenFightControl : MonoBehaviour
{
    public float GirlCitizenHealth;
    public Scrollbar maleHealthBar;
    string girlcitizencanvas;
    string girlcitizenName;
    /// <summary>
    /// True for the half second after InAirAnim, while Update spins and lifts her every frame.
    /// </summary>
    public bool CarInAir;

    // Use this for initialization
    void Start()
    {
        // Every instance runs this loop, hiding the canvas of all girl citizens, not only its own.
        GameObject[] Girlgameobjects = GameObject.FindGameObjectsWithTag("girlcitizen");

        foreach (GameObject Girlcitizen in Girlgameobjects)
        {
            girlcitizencanvas = "/Citizenes_Character/" + Girlcitizen.name + "/Canvas";

            GameObject citizencanvasgo = GameObject.Find(girlcitizencanvas);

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
        if (GirlCitizenHealth <= 3)
        {
            // Stops the flee sequence so it cannot switch the death clip back to running.
            StopCoroutine("citizengirlanim");
            GetComponent<Animation>().Play("death");
            wander_Citizen citizenAni = GetComponent<wander_Citizen>();
            citizenAni.enabled = false;
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
            GetComponent<Rigidbody>().useGravity = false;
            GetComponent<CapsuleCollider>().enabled = false;

            // Health 4 lies above the threshold, so this block runs once while the object waits
            // out its three-second destroy delay.
            GirlCitizenHealth = 4;
            GameHandle.KILL_TARGET++;

            var temppostion = new Vector3(transform.position.x, transform.position.y + 0.3f, transform.position.z + 2f);
            var freshObject = Instantiate(Resources.Load("Money"), temppostion, Quaternion.identity) as GameObject;

            PlayerPrefs.SetInt("CitizenKill", PlayerPrefs.GetInt("CitizenKill") + 1);
            Destroy(gameObject, 3f);
        }
    }

    //if girl citizen is in air animation
    public void InAirAnim()
    {
        CarInAir = true;
        StartCoroutine(CarInAirAnimStop());
    }

    IEnumerator CarInAirAnimStop()
    {
        yield return new WaitForSeconds(0.5f);
        CarInAir = false;
        transform.rotation = Quaternion.Euler(0,0,0);
    }

    //check on collsion of player's car with girl citizen
    public void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "PlayerCar")
        {
            // Started by name so that the death block's StopCoroutine with the same string can
            // cancel it.
            StartCoroutine("citizengirlanim");

            girlcitizenName = "Citizenes_Character/" + gameObject.name;
            GameObject citizenGO = GameObject.Find(girlcitizenName);

            girlcitizencanvas = "/Citizenes_Character/" + gameObject.name + "/Canvas";
            GameObject citizencanvasgo = GameObject.Find(girlcitizencanvas);

            
            Canvas canvas = citizencanvasgo.GetComponent<Canvas>();
            canvas.enabled = true;
            StartCoroutine(DisableGirlCitizenCanvas(gameObject));

            GirlCitizenTakeDamage(10);

            GameObject soundgo = GameObject.Find("ForSound");
            BGSound sound = soundgo.GetComponent<BGSound>();
            sound.GirlHitPlay();
        }
    }
    /// <summary>
    /// Death clip for 2.5 seconds, then running at wander speed 0.05 for 20 seconds, then walking
    /// at 0.01.
    /// </summary>
    IEnumerator citizengirlanim()
    {

        GetComponent<Animation>().Play("death");
        yield return new WaitForSeconds(2.5f);

        girlcitizenName = "Citizenes_Character/" + gameObject.name;
        GameObject citizenGO = GameObject.Find(girlcitizenName);
        wander_Citizen citizenAni = citizenGO.GetComponent<wander_Citizen>();


        gameObject.GetComponent<Animation>().Stop("walk");
        gameObject.GetComponent<Animation>().CrossFade("run");
        citizenAni.speed = 0.05f;

        yield return new WaitForSeconds(20);

        citizenAni.speed = 0.01f;
        gameObject.GetComponent<Animation>().CrossFade("walk");
        gameObject.GetComponent<Animation>().Stop("run");
    }

    IEnumerator DisableGirlCitizenCanvas(GameObject tempGirlCitizen)
    {
        yield return new WaitForSeconds(5f);

        GameObject[] Girlgameobjects = GameObject.FindGameObjectsWithTag("girlcitizen");

        foreach (GameObject Girlcitizen in Girlgameobjects)
        {
            // Only the canvas of the citizen that was hit is hidden.
            if (Girlcitizen != tempGirlCitizen)
            {
                continue;
            }
            girlcitizencanvas = "/Citizenes_Character/" + Girlcitizen.name + "/Canvas";

            GameObject citizencanvasgo = GameObject.Find(girlcitizencanvas);

            Canvas canvas = citizencanvasgo.GetComponent<Canvas>();

            canvas.enabled = false;
        }
    }

    public void GirlCitizenTakeDamage(float amount)
    {
        GirlCitizenHealth -= amount;
        // The bar is set before clamping, and Scrollbar size stays within 0 to 1; e.g. health 33
        // goes 23, 13, 3 over three hits, and the third triggers the death steps in Update.
        maleHealthBar.size = GirlCitizenHealth / 100;
        if (GirlCitizenHealth < 0)
        {
            GirlCitizenHealth = 0;
        }
        else if (GirlCitizenHealth > 100)
        {
            GirlCitizenHealth = 100;
        }
    }
}
