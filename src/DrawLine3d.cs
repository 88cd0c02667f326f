/*
 * Draws a line that grows from origin toward distanation over successive frames by moving the
 * LineRenderer's second point along the direction between them.
 */
using UnityEngine;
using System;

public class DrawLine3d : MonoBehaviour
{
    private LineRenderer lineRender;
    private float counter;
    private float dist;
    public Transform origin;
    public Transform distanation;
    public float lineDrawSpeed = 6.0f;

    void Start()
    {
        lineRender = GetComponent<LineRenderer>();
        lineRender.SetPosition(0, origin.position);
        lineRender.SetWidth(0.45f, 0.45f);

        dist = Vector3.Distance(origin.position, distanation.position);
    }


    void Update()
    {
        // counter is the fraction of the distance drawn; at the default speed it reaches 1 after
        // 60 frames.
        if (counter < 1)
        {
            counter += 0.1f / lineDrawSpeed;

            float x = Mathf.Lerp(0, dist, counter);

            Vector3 pointA = origin.position;
            Vector3 pointB = distanation.position;

            // Example: with dist 10 and counter 0.5, x is 5, so the end sits halfway; Lerp clamps
            // counter at 1, so the last step lands on distanation.
            Vector3 pointAlongLine = x * Vector3.Normalize(pointB - pointA) + pointA;

            lineRender.SetPosition(1, pointAlongLine);
        }
    }

}
