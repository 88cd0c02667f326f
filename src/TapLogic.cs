using UnityEngine;

/// <summary>
/// Both methods are empty, so attaching this adds no behaviour.
/// </summary>
public class TapLogic : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        
	}
}
