using UnityEngine;

public class Busket : MonoBehaviour {

    private int trigger;

	// Use this for initialization
	void Start () 
    {
        trigger = 0;
	}

    void OnTriggerEnter2D(Collider2D obj)
    {
       // Any collider entering sets the flag, whatever its name.
       trigger = 1;
    }
	
	// Update is called once per frame
	void Update () {
	    
	}
}
