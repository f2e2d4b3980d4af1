/*
 * A collision with anything not tagged Player calls DesroyWhenCrashCall on the root's SpaceYan
 * component.
 */
using UnityEngine;

public class BlastingScript : MonoBehaviour
{
    private int i;

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag != "Player")
        {
            transform.root.gameObject.GetComponent<SpaceYan>().DesroyWhenCrashCall();
        }
    }
}
