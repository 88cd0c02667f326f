using UnityEngine;

public class Back_to_menu : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
        // On Android the back button arrives as Escape, so back returns to the main menu.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("main_menu");
        }
	}
}
