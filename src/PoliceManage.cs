/*
 * Runs a police chase with a star display. Each call to enablePoliceCar activates one police car,
 * lights a star and sends the car after the PlayerCar-tagged object. It also restarts
 * IncreseDificulty, which every five seconds may call enablePoliceCar again for a car that has
 * collided once and is at least 10 units from the player. Update drops a pursuing car that falls
 * 35 or more units behind and darkens a star. It starts the five-second busted timer when a car
 * comes within 10 units. stopCar clears the targets and disables the pursuers after ten seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class PoliceManage : MonoBehaviour {
	public GameObject[] PoliceCar;
	GameObject UserCar;
	RCCCarControllerV2 RCCV2;
	public RCCAICarController[] RCCAIC;
	public RawImage[] Star;
	public Texture StarTextureYellow;
	public Texture StarTextureBlack;
	/// <summary>
	/// Counts the active pursuers, which is also the number of lit stars. enablePoliceCar acts only
	/// while this count is 0 or 1, so at most two cars chase at once.
	/// </summary>
	int currentCar;
	public float[] distance;
	float distanceFor;
	public bool carEnableDisable;
	public Canvas BustedCanvas;
	/// <summary>
	/// True while the busted timer may start. It is set false when the timer starts and true again
	/// when a pursuer drops out.
	/// </summary>
	bool busted=true;
	void Start () {
		BustedCanvas.enabled = false;
		currentCar=0;
		// RCCAIC, distance and PoliceCar are parallel arrays that share the same index.
		RCCAIC = new RCCAICarController[PoliceCar.Length];
		for(int i=0;i<PoliceCar.Length;i++)
	{
			RCCAIC[i]=PoliceCar[i].GetComponent<RCCAICarController>();
		}
		distance = new float[PoliceCar.Length];
	}
	public void enablePoliceCar()
	{
		if (currentCar>=0&&currentCar<2) {
			int car = currentCar;
			// Picks the first inactive car. If every car is active, the car at index currentCar is
			// reused.
			for (int j = 0; j < PoliceCar.Length; j++) { if (!PoliceCar [j].activeSelf) { car = j; break; } }
			Star [currentCar].texture = StarTextureYellow;
			PoliceCar [car].SetActive (true);
			RCCAIC [car].OnPath = true;
			RCCAIC [car].maximumSpeed = 25;
			UserCar=GameObject.FindWithTag("PlayerCar");
			RCCAIC [car].target = UserCar.transform;
			currentCar++;
			// Stopping by name before starting keeps only one escalation loop running.
			StopCoroutine ("IncreseDificulty");
			StartCoroutine ("IncreseDificulty");
		}
	}
	
	void Update() {

		if (currentCar>=1)
		{
			for(int i=0;i<PoliceCar.Length;i++)
			{
				if(RCCAIC[i].OnPath&&RCCAIC[i].oneTimeCollision)
				{
					// Only cars on the path that have collided once are measured. At 35 or more
					// units a car is dropped, and at under 10 units the busted timer starts once.
					distance[i]=Vector3.Distance(PoliceCar[i].transform.position,UserCar.transform.position);
					if(distance[i]>=35)
					{
						StopCoroutine("BustedContidion");
						busted=true;
						RCCAIC[i].OnPath=false;
						RCCAIC[i].maximumSpeed=20;
						RCCAIC[i].oneTimeCollision=false;
						PoliceCar[i].SetActive(false);
						Star[currentCar-1].texture=StarTextureBlack;
						currentCar--;

					}
					else if(distance[i]<10&&busted)
					{
						StartCoroutine("BustedContidion");
						busted=false;
					}
				}
				
			} 
		}
	}
	
	public void DisablePoliceCar()
	{
		if (currentCar>=1)
		{
			for(int i=0;i<PoliceCar.Length;i++)
			{
				if(RCCAIC[i].OnPath)
				{
					RCCAIC[i].OnPath=false;
					RCCAIC[i].maximumSpeed=20;
					RCCAIC[i].oneTimeCollision=false;
					PoliceCar[i].SetActive(false);
					Star[currentCar-1].texture=StarTextureBlack;
					currentCar--;
				}
				
			} 
		}
	}
	IEnumerator IncreseDificulty()
	{
			yield return new WaitForSeconds(0);
		while (currentCar>0)
		{
			for(int i=0;i<PoliceCar.Length;i++)
		{
					// Waits 5 s before each car's check, so one pass over three cars takes 15 s.
					yield return new WaitForSeconds(5);
					if(RCCAIC[i].oneTimeCollision)
					{
						distanceFor=Vector3.Distance(PoliceCar[i].transform.position,UserCar.transform.position);
						if(distanceFor>=10)
							enablePoliceCar();
					}
				}

		}
	}
	IEnumerator BustedContidion()
	{
		// After 5 s, the showIV method on the object named Ads runs and the busted canvas appears.
		yield return new WaitForSeconds(5);
		GameObject ads=GameObject.Find("Ads");
		GoogleMobileAdsDemoScript GMAD=ads.GetComponent<GoogleMobileAdsDemoScript>();
		GMAD.showIV();
		BustedCanvas.enabled = true;
		StopCoroutine ("BustedContidion");

	}
	public void stopCar()
	{
		if (currentCar>=1)
		{
			for(int i=0;i<PoliceCar.Length;i++)
			{
				if(RCCAIC[i].OnPath)
				{
					RCCAIC[i].target=null;
					StartCoroutine("WaitForCarDisable");
				}
				
			} 
		}
	}
	IEnumerator WaitForCarDisable()
	{
		yield return new WaitForSeconds(10);
		DisablePoliceCar();
		
	}
}
