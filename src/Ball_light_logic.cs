using UnityEngine;

public class Ball_light_logic : MonoBehaviour
{
    public GameObject ball;

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Copies the ball's position every frame, so the light tracks it.
        gameObject.transform.position = ball.transform.position;
	}
}
