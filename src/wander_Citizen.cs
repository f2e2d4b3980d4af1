using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Simple wandering AI; will move around randomly. 
/// </summary>
public class wander_Citizen : MonoBehaviour
{
    // Speed of the citizen
    public float speed;

    // Current heading
    private float heading;

    // Target heading for Slerp
    private Vector3 targetRotation;

    // The amount of time between picking new headings
    public float directionChangeInterval = 1;

    // Max heading alter from current
    public float maxHeadingChange = 30;

    void Awake()
    {
        // Set random initial rotation
        heading = Random.Range(0, 360);
        transform.eulerAngles = new Vector3(0, heading, 0);

        StartCoroutine(NewHeading());
    }

    void Update()
    {
        transform.eulerAngles = Vector3.Slerp(transform.eulerAngles, targetRotation, Time.deltaTime * directionChangeInterval);

        //gets the forward vector from citizen
        var forward = transform.TransformDirection(Vector3.forward);

        transform.Translate(Vector3.forward * speed);

    }

    IEnumerator NewHeading()
    {
        while (true)
        {
            NewHeadingRoutine();
            yield return new WaitForSeconds(directionChangeInterval);
        }
    }

    void NewHeadingRoutine()
    {
        var floor = Mathf.Clamp(heading - maxHeadingChange, 0, 360);
        var ceil = Mathf.Clamp(heading + maxHeadingChange, 0, 360);
        heading = Random.Range(floor, ceil);
        targetRotation = new Vector3(0, heading, 0);
    }
}
