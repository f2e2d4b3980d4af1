/*
 * Destroys its own game object as soon as it enters any trigger collider.
 */
using UnityEngine;


public class BuletHandle : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {

        Destroy(gameObject);
    }

}
