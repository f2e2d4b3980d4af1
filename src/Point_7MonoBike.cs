/*
 * Mission point for the MonoBike flag: Player entry shows the chat canvas with whatever text it
 * already holds, and OKBT records the flag, fades out via CITY's Fading and loads CarLevel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Point_7MonoBike : MonoBehaviour {

	public Canvas chatCanvas;
	public Text MsgText1;
	
	int textcheck;
	int randomLevelCheck;
	
	void Start () 
	{
	
		randomLevelCheck = Random.Range(0,3);
		
		
		chatCanvas.enabled = false;
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			PlayerPrefs.SetInt("Point_3",1);
			
			chatCanvas.enabled = true;
		}
		
		
	}
	
	public void OKBT()
	{
		PlayerPrefs.SetInt("MonoBike",1);
		chatCanvas.enabled = false;
		StartCoroutine("DelayInLevelOpen");
	}
	IEnumerator DelayInLevelOpen()
	{
		float fadeTime = GameObject.Find("CITY").GetComponent<Fading>().BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
		Application.LoadLevel("CarLevel");
	}
}
