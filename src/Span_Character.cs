/*
 * Populates the scene at start with a fixed set of prefabs loaded from Resources, each placed at a
 * hard-coded world position and parented under the Citizenes_Character object. It then starts
 * three endless coroutines, each of which drops one pickup at a random spot, waits 20 seconds and
 * destroys every object with that pickup's tag. Tank_Clone_Method is public and spawns one
 * Enemy_Tank at one of five fixed points per call; nothing here removes the tanks.
 */
using UnityEngine;
using System.Collections;

public class Span_Character : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Each spawn repeats this lookup by name, so all instances share one parent as long as a
		// single active object bears that name.
		GameObject p = GameObject.Find("Citizenes_Character");

		// Resources.Load needs a prefab of this name under a Resources folder. Setting the parent
		// afterwards keeps the world position given here.
		GameObject g = Instantiate(Resources.Load("cha_1"),new Vector3(-537.29f,-18.1971f,181.569f),Quaternion.identity) as GameObject;
		g.gameObject.transform.parent = p.transform;
		
		GameObject p1 = GameObject.Find("Citizenes_Character");
		
		GameObject g1 = Instantiate(Resources.Load("cha_1"),new Vector3(-384.9641f,-18.1971f,381.75f),Quaternion.identity) as GameObject;
		g1.gameObject.transform.parent = p1.transform;


		GameObject p2 = GameObject.Find("Citizenes_Character");

		GameObject g2 = Instantiate(Resources.Load("cha_3"),new Vector3(-372.936f,-18.1971f,193.899f),Quaternion.identity) as GameObject; 
		g2.gameObject.transform.parent = p2.transform;

		GameObject p3 = GameObject.Find("Citizenes_Character");
		
		GameObject g3 = Instantiate(Resources.Load("cha_3"),new Vector3(-556.137f,-18.1971f,375.794f),Quaternion.identity) as GameObject; 
		g3.gameObject.transform.parent = p3.transform;



		GameObject p4 = GameObject.Find("Citizenes_Character");

		GameObject g4 = Instantiate(Resources.Load("cha_2"),new Vector3(-440.5246f,-18.1971f,187.76f),Quaternion.identity) as GameObject; 
		g4.gameObject.transform.parent = p4.transform;

		GameObject p5 = GameObject.Find("Citizenes_Character");

		GameObject g5 = Instantiate(Resources.Load("cha_2"),new Vector3(-440.34f,-18.1971f,368.39f),Quaternion.identity) as GameObject; 
		g5.gameObject.transform.parent = p5.transform;

		GameObject p6 = GameObject.Find("Citizenes_Character");

		GameObject g6 = Instantiate(Resources.Load("item"),new Vector3(-535.4324f,-18.1971f,307.2605f),Quaternion.identity) as GameObject; 
		g6.gameObject.transform.parent = p6.transform;

		GameObject p7 = GameObject.Find("Citizenes_Character");

		GameObject g7 = Instantiate(Resources.Load("item"),new Vector3(-556.615f,-18.1971f,228.108f),Quaternion.identity) as GameObject; 
		g7.gameObject.transform.parent = p7.transform;

		GameObject p8 = GameObject.Find("Citizenes_Character");

		GameObject g8 = Instantiate(Resources.Load("item_2"),new Vector3(-540.391f,-18.1971f,250.034f),Quaternion.identity) as GameObject; 
		g8.gameObject.transform.parent = p8.transform;

		GameObject p9 = GameObject.Find("Citizenes_Character");

		GameObject g9 = Instantiate(Resources.Load("item_2"),new Vector3(-492.259f,-18.1971f,260.313f),Quaternion.identity) as GameObject; 
		g9.gameObject.transform.parent = p9.transform;

		GameObject p10 = GameObject.Find("Citizenes_Character");

		GameObject g10 = Instantiate(Resources.Load("mafia_walk"),new Vector3(-463.4489f,-18.1971f,245.6112f),Quaternion.identity) as GameObject; 
		g10.gameObject.transform.parent = p10.transform;

		GameObject p11 = GameObject.Find("Citizenes_Character");

		GameObject g11 = Instantiate(Resources.Load("mafia_walk"),new Vector3(-400.3086f,-18.1971f,227.0397f),Quaternion.identity) as GameObject; 
		g11.gameObject.transform.parent = p11.transform;

		GameObject p12 = GameObject.Find("Citizenes_Character");

		GameObject g12 = Instantiate(Resources.Load("mafia_walk"),new Vector3(-42.404f,-18.08286f,198.694f),Quaternion.identity) as GameObject; 
		g12.gameObject.transform.parent = p12.transform;

		GameObject p13 = GameObject.Find("Citizenes_Character");
		
		GameObject g13 = Instantiate(Resources.Load("item_2"),new Vector3(-54.284f,-18.22844f,180.254f),Quaternion.identity) as GameObject; 
		g13.gameObject.transform.parent = p13.transform;

		GameObject p14 = GameObject.Find("Citizenes_Character");
		
		GameObject g14 = Instantiate(Resources.Load("item"),new Vector3(-47.047f,-12.82975f,148.5f),Quaternion.identity) as GameObject; 
		g14.gameObject.transform.parent = p14.transform;

		GameObject p15 = GameObject.Find("Citizenes_Character");
		
		GameObject g15 = Instantiate(Resources.Load("cha_1"),new Vector3(4.144f,-1.129f,84.494f),Quaternion.identity) as GameObject; 
		g15.gameObject.transform.parent = p15.transform;

		GameObject p16 = GameObject.Find("Citizenes_Character");
		
		GameObject g16 = Instantiate(Resources.Load("cha_3"),new Vector3(-63.49f,-1.182728f,86.74f),Quaternion.identity) as GameObject; 
		g16.gameObject.transform.parent = p16.transform;

		GameObject p17 = GameObject.Find("Citizenes_Character");
		
		GameObject g17 = Instantiate(Resources.Load("cha_2"),new Vector3(-67.91f,-0.8954291f,113.5611f),Quaternion.identity) as GameObject; 
		// p14 comes from the same name lookup as p17, so this instance ends up under the same
		// parent.
		g17.gameObject.transform.parent = p14.transform;

		// Started by name; each loop runs on its own until the object is disabled or destroyed.
		StartCoroutine("Diamond");
		StartCoroutine("Blood");

		StartCoroutine("Star");
	}
	IEnumerator Diamond()
	{
		while(true)
		{
			// The integer Random.Range overload excludes its second bound, so z falls in 171 to
			// 389; y is fixed at -17.
			Instantiate(Resources.Load("Diamond"),new Vector3(Random.Range(-370,-570),-17,Random.Range(171,390)),Quaternion.identity);
			yield return new WaitForSeconds(20);
			// The sweep removes every object tagged Diamond, including ones not spawned here, so a
			// spawned Diamond lives at most 20 seconds if its prefab carries that tag.
			GameObject[] Ch = GameObject.FindGameObjectsWithTag("Diamond");
			foreach(GameObject respawn in Ch)
			{
				Destroy(respawn);
			}
		}
	}
	IEnumerator Blood()
	{
		while(true)
		{
			Instantiate(Resources.Load("Player Blood"),new Vector3(Random.Range(-370,-570),-17,Random.Range(171,390)),Quaternion.identity);
			yield return new WaitForSeconds(20);
			// The Player Blood prefab is swept by the Blood tag, not by its name.
			GameObject[] Ch = GameObject.FindGameObjectsWithTag("Blood");
			foreach(GameObject respawn in Ch)
			{
				Destroy(respawn);
			}
		}
	}
	IEnumerator Star()
	{
		while(true)
		{
			Instantiate(Resources.Load("Star"),new Vector3(Random.Range(-370,-570),-17,Random.Range(171,390)),Quaternion.identity);
			yield return new WaitForSeconds(20);
			// Same 20-second lifetime as Diamond, for Star-tagged objects.
			GameObject[] Ch = GameObject.FindGameObjectsWithTag("Star");
			foreach(GameObject respawn in Ch)
			{
				Destroy(respawn);
			}
		}
	}
	public void Tank_Clone_Method()
	{
		// The integer overload returns 1 to 5, each with chance 1/5, so each of the five spawn
		// points below is equally likely.
		int a =UnityEngine.Random.Range(1,6);
		if(a==1)
		{
			// Tanks are not parented and get no lifetime here.
			Instantiate(Resources.Load("Enemy_Tank"),new Vector3(-553f,-17.474f,366),Quaternion.identity);
		}
		else if(a==2)
		{
			Instantiate(Resources.Load("Enemy_Tank"),new Vector3(-553f,-17.474f,310),Quaternion.identity);
		}
		else if(a==3)
		{
			Instantiate(Resources.Load("Enemy_Tank"),new Vector3(-538f,-17.474f,184),Quaternion.identity);
		}
		else if(a==4)
		{
			Instantiate(Resources.Load("Enemy_Tank"),new Vector3(-436f,-17.474f,362),Quaternion.identity);
		}
		else if(a==5 || a==6)
		{
			Instantiate(Resources.Load("Enemy_Tank"),new Vector3(-431f,-17.474f,233),Quaternion.identity);
		}
	}
}
