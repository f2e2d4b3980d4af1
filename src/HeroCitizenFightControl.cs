/*
 * Tracks a male hero citizen's health when the player's car hits him, showing his health canvas
 * for five seconds, playing a knock-down and flee sequence, and handling his death. A PlayerCar
 * collision finds the citizen's own component by path and calls HeroCitizenTakeDamage with 10.
 * Update runs the death steps once health is 3 or below. The canvas is found under
 * Citizenes_Character/<object name>/Canvas, so the hierarchy must match that path. InAirAnim spins
 * and lifts him for half a second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HeroCitizenFightControl : MonoBehaviour
{
    public float heroCitizenHealth;
    public Scrollbar heroCitizenHealthBar;
    string HeroCitizenCanvas;
    string herocitizenName;
    GameObject tempherocitizen;
    /// <summary>
    /// True for the half second after InAirAnim, while Update spins and lifts him every frame.
    /// </summary>
    public bool CarInAir;

    // Use this for initialization
    void Start()
    {
        // Every instance hides the canvas of all hero citizens, not only its own.
        GameObject[] hero = GameObject.FindGameObjectsWithTag("herocitizen");

        foreach (GameObject heromale in hero)
        {
            HeroCitizenCanvas = "/Citizenes_Character/" + heromale.gameObject.name + "/Canvas";

            GameObject CitizenCanvasGO = GameObject.Find(HeroCitizenCanvas);

            Canvas canvas = CitizenCanvasGO.GetComponent<Canvas>();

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
        if (heroCitizenHealth <= 3)
        {
            // Cancels the flee sequence, which was started by the same name string, so it cannot
            // switch him back to running.
            StopCoroutine("heroCitizenanim");
            // Cross-fades into the death clip instead of switching to it at once.
            GetComponent<Animation>().CrossFade("death");
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
            GetComponent<Rigidbody>().useGravity = false;
            wander_Citizen citizenAni = GetComponent<wander_Citizen>();
            citizenAni.enabled = false;
            GetComponent<CapsuleCollider>().enabled = false;

            // Health 4 sits above the threshold, so this block runs only once during the
            // three-second destroy delay.
            heroCitizenHealth = 4;
            GameHandle.KILL_TARGET++;

            // Money appears 0.3 up and 2 units along world z from the body.
            var tempposition = new Vector3(transform.position.x, transform.position.y + 0.3f, transform.position.z + 2f);
            var freshObject = Instantiate(Resources.Load("Money"), tempposition, Quaternion.identity) as GameObject;

            PlayerPrefs.SetInt("CitizenKill", PlayerPrefs.GetInt("CitizenKill") + 1);
            Destroy(gameObject, 3f);
        }
    }

    //if male citizen is in air animation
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

    //check on collsion of player's car with male citizen
    public void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "PlayerCar")
        {
            herocitizenName = "Citizenes_Character/" + gameObject.name;
            GameObject herocitizenGO = GameObject.Find(herocitizenName);
            // Damage goes through the component found at the hierarchy path, so the object must be
            // named and placed to match it.
            HeroCitizenFightControl herocitizenHelth = herocitizenGO.GetComponent<HeroCitizenFightControl>();

            HeroCitizenCanvas = "Citizenes_Character/" + gameObject.name + "/Canvas";
            GameObject CitizenCanvasGO = GameObject.Find(HeroCitizenCanvas);
            Canvas canvas = CitizenCanvasGO.GetComponent<Canvas>();
            canvas.enabled = true;

            GameObject soundgo = GameObject.Find("ForSound");
            BGSound sound = soundgo.GetComponent<BGSound>();
            sound.ManHitPlay();

            StartCoroutine(disableherocitizencanvas(gameObject));
            // The flee sequence starts after the canvas is shown and the sound plays, and before
            // damage is applied.
            StartCoroutine("heroCitizenanim");

            herocitizenHelth.HeroCitizenTakeDamage(10);
   
        }
    }

    /// <summary>
    /// Death clip for 2 seconds, then running at wander speed 0.06 for 20 seconds, then walking at
    /// 0.02.
    /// </summary>
    IEnumerator heroCitizenanim()
    {
        GetComponent<Animation>().Play("death");
        yield return new WaitForSeconds(2);
        herocitizenName = "Citizenes_Character/" + gameObject.name;
        GameObject herocitizenGO = GameObject.Find(herocitizenName);
        wander_Citizen citizenAni = herocitizenGO.GetComponent<wander_Citizen>();

        gameObject.GetComponent<Animation>().Stop("walk");
        gameObject.GetComponent<Animation>().CrossFade("run");
        citizenAni.speed = 0.06f;

        yield return new WaitForSeconds(20);

        citizenAni.speed = 0.02f;
        gameObject.GetComponent<Animation>().CrossFade("walk");
        gameObject.GetComponent<Animation>().Stop("run");


    }

    IEnumerator disableherocitizencanvas(GameObject herocitizen)
    {
        yield return new WaitForSeconds(5f);

        GameObject[] hero = GameObject.FindGameObjectsWithTag("herocitizen");

        foreach (GameObject heromale in hero)
        {

            // Only the canvas of the citizen that was hit is hidden.
            if (heromale != herocitizen)
            {
                continue;
            }

            HeroCitizenCanvas = "Citizenes_Character/" + heromale.name + "/Canvas";

            GameObject CitizenCanvasGO = GameObject.Find(HeroCitizenCanvas);

            Canvas canvas = CitizenCanvasGO.GetComponent<Canvas>();

            canvas.enabled = false;
        }

    }

    public void HeroCitizenTakeDamage(float amount)
    {
        heroCitizenHealth -= amount;
        // The bar is set before clamping, and Scrollbar size stays within 0 to 1; e.g. health 100
        // drops to 90 and the bar to 0.9 on one hit.
        heroCitizenHealthBar.size = heroCitizenHealth / 100;
        if (heroCitizenHealth < 0)
        {
            heroCitizenHealth = 0;
        }
        else if (heroCitizenHealth > 100)
        {
            heroCitizenHealth = 100;
        }
    }
}
