/*
 * Fixes a LineRenderer's start point at origin with width 0.45 and measures the 2D distance to
 * distanation; Update then advances counter toward that distance.
 */
using UnityEngine;

public class DrawLine : MonoBehaviour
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

        // Both positions become Vector2, so any z difference is ignored.
        dist = Vector2.Distance(origin.position, distanation.position);
    }


    void Update()
    {
        if (counter < dist)
        {
            // With the default speed 6 each frame adds about 0.0167, so a distance of 5 takes 300
            // frames.
            counter += 0.1f / lineDrawSpeed;

            float x = Mathf.Lerp(0, dist, counter);

            Vector2 pointA = origin.position;
            Vector2 pointB = distanation.position;
        }
    }

}
