/*
 * Sets up a fight at scene start from two independent random numbers. One places ExtraChar, the
 * Fighter_Character group and Main_Player at one of three spots. The other picks which of three
 * fighters under Fighter_Character stays active.
 */
using UnityEngine;

public class FightingScene : MonoBehaviour {
	void Start () {
        // These lookups run before any SetActive call, and GameObject.Find skips inactive objects,
        // so all three fighters must start active to be found.
        GameObject fighter = GameObject.Find("Fighter_Character/Fighter");
        GameObject fighter2 = GameObject.Find("Fighter_Character/Fighter_2");
        GameObject fighter3 = GameObject.Find("Fighter_Character/Fighter_3");

        GameObject E = GameObject.Find("ExtraChar");
        GameObject Fighter = GameObject.Find("Fighter_Character");
        GameObject main_player= GameObject.Find("Main_Player");

        // Integer Random.Range excludes its upper bound, so rand and fr are each 0, 1 or 2, and
        // one branch of each chain always runs.
        int rand = Random.Range(0, 3);
        int fr = Random.Range(0,3);

        if (rand == 0)
        {
            E.transform.position = new Vector3(0,0,0);
            Fighter.transform.position = new Vector3(0, 0, 0);
            main_player.transform.position = new Vector3(-12.086f, -1.169f, 96.956f);
        }
        else if (rand == 1)
        {
            E.transform.position = new Vector3(-253.8f, -33.5f, 188.7f);
            Fighter.transform.position = new Vector3(-255.8f, -33.5f,188.9f);
            main_player.transform.position = new Vector3(-268.05f, -34.53f,285.14f);
        }
        else if (rand == 2)
        {
            E.transform.position = new Vector3(-533.6f, -17f, 88.6f);
            Fighter.transform.position = new Vector3(-535.2f, -17f, 90.2f);
            main_player.transform.position = new Vector3(-547.2f, -18.218f,187.04f);
        }

        if (fr == 0)
        {
            fighter.SetActive(true);
            fighter2.SetActive(false);
            fighter3.SetActive(false);
        }
        else if (fr == 1)
        {
            fighter.SetActive(false);
            fighter2.SetActive(true);
            fighter3.SetActive(false);
        }
        else if (fr == 2)
        {
            fighter.SetActive(false);
            fighter2.SetActive(false);
            fighter3.SetActive(true);
        }
    }
}
