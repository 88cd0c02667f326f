/*
 * Two-page help screen. Awake opens page one, the first touch flips to page two, and the second
 * touch restores page one and hides the whole screen.
 */
using UnityEngine;

public class Help_screen_logic : MonoBehaviour {
	public GameObject help1;	
	public GameObject help2;	
	private int help;
	
	// Update is called once per frame
	void Update () {

	}

	void Awake(){
		help = 1;
		help1.SetActive(true);
		help2.SetActive(false);
	}

	void OnTouchDown(Vector3 vec){
		if(help == 1){
			help1.SetActive(false);
			help2.SetActive(true);
			help = 2;
		}
		else if(help == 2){
			help = 1;
			help1.SetActive(true);
			help2.SetActive(false);
			// Page one is restored before hiding because Awake does not run again when the object
			// is only reactivated.
			gameObject.SetActive(false);
			
		}
	}
}
