/*
 * Walks the object to Destination while facing Target. Once it stands exactly there and the
 * sibling Trigger's TerroristTrigger reports no player, it repeats punch_2 with a one-second pause
 * before each punch. punchPending stops a second delayPunch from starting while one waits.
 */
using UnityEngine;
using System.Collections;

public class TerroristContinuePunch : MonoBehaviour
{
    public Transform Target;
    public Transform Destination;

    private bool punchPending;

    void Start()
    {
    }
    private void Update()
    {
        GameObject mygmae = GameObject.Find(transform.gameObject.name + "/Trigger");
        TerroristTrigger gol = mygmae.GetComponent<TerroristTrigger>();
        // Exact equality works because MoveTowards lands exactly on the target on its last step.
        if (transform.position == Destination.position)
        {
            Debug.Log("1");
            if (!gol.tempPlayerCheck)
            {
                transform.LookAt(Target.transform.position);

                if(GetComponent<Animation>().IsPlaying("punch_2") || punchPending)
                {
                    return;
                }
                punchPending = true;
                StartCoroutine("delayPunch");
            
            }
        }
        else
        {
            // Leaving Destination cancels a waiting punch and clears the flag, so a new one can
            // start on return.
            StopCoroutine("delayPunch");
            punchPending = false;
        }
        if (transform.position != Destination.position)
        {
            Debug.Log("2");
            transform.LookAt(Target.transform.position);
            gameObject.GetComponent<Animation>().Play("run");
            transform.position = Vector3.MoveTowards(transform.position, Destination.position, 1 * Time.deltaTime);
        }

    }
    void OnDisable()
    {
        StopCoroutine("delayPunch");
        punchPending = false;
    }
    IEnumerator delayPunch()
    {
        GetComponent<Animation>().Stop("punch_2");
        yield return new WaitForSeconds(1f);
        GetComponent<Animation>().Play("punch_2");
        punchPending = false;
    }
}
