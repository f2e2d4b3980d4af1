/*
 * Tracks player health, turns and moves the object with the arrow keys, and ends the run once
 * health reaches 1 or less. Tagged bullet triggers call TakeDamage, which updates the bar and
 * flashes a damage overlay. Update then disables controls, plays the death animation and, 2
 * seconds later, shows the loss canvas and pauses time.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
using System.Collections.Generic;

public class PlayerDamage : MonoBehaviour
{
    public float health;

	public Image healthbar;
	public GameObject joystick;
	public Button kick, punch,jump,down;
    public Button ChangeGunBT;
    public RawImage FireBT;
	public Canvas youLossCanvas;

	void Start()
	{
 
        youLossCanvas.enabled = false;
	}

	bool leftturn;
	bool rightturn;
	bool up;
	bool YESBT;
	bool NOBT;
	// Update is called once per frame
	void Update()
	{
		if(leftturn)
		{
			transform.Rotate(0,-1,0);
		}

		if(rightturn)
		{
			transform.Rotate(0,1,0);
		}


		if(up)
		{
			transform.Translate(Vector3.forward*2*Time.deltaTime);
		}


		if (Input.GetKeyDown("left"))
		{
			leftturn = true;
			rightturn = false;
 
		}
		if (Input.GetKeyUp("left"))
		{
			leftturn = false;
			rightturn = false;
		} 
		if (Input.GetKeyDown("right"))
		{
			leftturn = false;
			rightturn = true;
		}
		if (Input.GetKeyUp("right"))
		{
			leftturn = false;
			rightturn = false;
		} 

		if (Input.GetKeyDown("up"))
		{
			up = true;
		}
		if (Input.GetKeyUp("up"))
		{
			up = false;
		} 




        // Setting health to 2 stops this block from repeating next frame unless another hit lowers
        // health again.
        if (health <= 1)
        {
            StartCoroutine ("DelayInYouLossCanvas"); 
            health = 2;
            GetComponent<CharacterMotor>().enabled=false;   
            GetComponent<CharacterController>().enabled=false;

            joystick.SetActive(false);
            kick.enabled=false;
            punch.enabled=false;
            jump.enabled=false;
            down.enabled=false;
            FireBT.enabled=false;
            ChangeGunBT.enabled=false;
            GameObject.Find("Ads").GetComponent<GoogleMobileAdsDemoScript>().showIV();
        }
    }


    IEnumerator DelayInYouLossCanvas()
    {
        GetComponent<Animation>().CrossFade("death");
        yield return new WaitForSeconds(2f); 
        youLossCanvas.enabled=true;
        Time.timeScale = 0f;
    }
    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "policebullet")
        {
            GetComponent<Animation>().CrossFade("receive_punch");
            // Damage is 101 − ShieldPower × 100. For example, ShieldPower 0 gives 101, a one-hit
            // kill from full health, and 0.5 gives 51.
            TakeDamage(101 - PlayerPrefs.GetFloat("ShieldPower") * 100);
            Destroy(col.gameObject);
        }

        else if (col.gameObject.tag == "AI_Bullet")
        {
            TakeDamage(101 - PlayerPrefs.GetFloat("ShieldPower") * 100);
        }
    }

    public void TakeDamage(float amount)
	{
        health -= amount;
		healthbar.fillAmount = health / 100.0f;

		GameObject Dm = GameObject .Find("MainCanvas/Damage");
		Dm.GetComponent<RawImage> ().enabled = true;
        // The overlay's alpha is randomized between the two bounds on each hit, and PlayerHit
        // hides the overlay after 0.5 seconds.
        Dm.GetComponent<RawImage> ().color= new Color(1,1,1,UnityEngine.Random.Range(0.33333334f,0.74509805f));
 
		StartCoroutine("PlayerHit");
		// Health is clamped to 0–100 only after the bar has been updated.
		if (health < 0)
			health = 0;
		else if (health > 100)
			health = 100;
	}


	IEnumerator PlayerHit()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject Dm = GameObject .Find("MainCanvas/Damage");
		Dm.GetComponent<RawImage> ().enabled = false;
	} 
	 
}
