/*
 * Tracks one fighter's health, shows it on a scrollbar and plays a death sequence once it falls to
 * 1 or less. Start hides the canvas under each Fighter-tagged object, found by path beneath
 * Fighter_Character. HeroCitizenTakeDamage lowers health and resizes the bar. Update then checks
 * the threshold each frame. On death it slows time, freezes physics, turns off colliders, adds one
 * to FighterKill in PlayerPrefs and destroys the object three seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class FighterFightControl : MonoBehaviour
{
    public float heroCitizenHealth;
    public Scrollbar heroCitizenHealthBar;
	
    private string HeroCitizenCanvas;
    private string herocitizenName;
    private GameObject tempherocitizen;

    void Start()
    {
        GameObject[] gos = GameObject.FindGameObjectsWithTag("Fighter");
        foreach (GameObject go in gos)
        {
            HeroCitizenCanvas = "/Fighter_Character/" + go.name + "/Canvas";
            GameObject mgo = GameObject.Find(HeroCitizenCanvas);
            Canvas cv = mgo.GetComponent<Canvas>();
            cv.enabled = false;
        }
    }
    void Update()
    {
        if (heroCitizenHealth <= 1)
        {
            StopCoroutine("heroCitizenanim");
            StartCoroutine("SlowMotion");
            GetComponent<Animation>().CrossFade("death");
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            GetComponent<Rigidbody>().useGravity = false;
            GameObject.Find("Fighter_Character/" + gameObject.name + "/Trigger").GetComponent<SphereCollider>().enabled = false;
            GetComponent<CapsuleCollider>().enabled = false;
            // Raising health above the threshold keeps this block from running again on the next
            // frame before the object is gone.
            heroCitizenHealth = 5;
            PlayerPrefs.SetInt("FighterKill", PlayerPrefs.GetInt("FighterKill")+1);
            Destroy(gameObject, 3);
        }
    }
    IEnumerator SlowMotion()
    {
        Time.timeScale = 0.3f;
        // WaitForSeconds counts scaled time, so at 0.3 speed this lasts about 4.3 real seconds.
        yield return new WaitForSeconds(1.3f);
        Time.timeScale = 1;
    }
    IEnumerator disableherocitizencanvas(GameObject herocitizen)
    {

        yield return new WaitForSeconds(5);

        
            GameObject[] gg = GameObject.FindGameObjectsWithTag("Fighter");
            foreach (GameObject gg1 in gg)
            {
                HeroCitizenCanvas = "Fighter_Character/" + tempherocitizen.name + "/Canvas";
                GameObject mgo1 = GameObject.Find(HeroCitizenCanvas);
                Canvas cvv = mgo1.GetComponent<Canvas>();
                cvv.enabled = false;
            }
        
    }
    public void HeroCitizenTakeDamage(float amount)
    {

        heroCitizenHealth -= amount;
        // Bar size runs from 0 to 1, so health 40 gives 0.4; it is set before the clamp below.
        heroCitizenHealthBar.size = heroCitizenHealth / 100f;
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
