/*
 * Draws Game.max_combo every frame as up to three digit sprites and hides the hundreds digit below
 * 100. For 247, left is 47, so the sprites are 2, 4 and 7; for 40, they are tens 4 and ones 0.
 */
using UnityEngine;

public class Max_combo_logic : MonoBehaviour {
	public SpriteRenderer ones, tens, hunds;
	private int left;
	public Sprite[] numbers;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		left = Game.max_combo%100;
		if(Game.max_combo > 99){
			hunds.enabled = true;
		}
		else{
			hunds.enabled = false;
		}
		hunds.sprite = numbers[Game.max_combo/100];
		tens.sprite = numbers[left/10];
		if(left > 0){
			
			ones.sprite = numbers[left%10];
		}
		else{
			ones.sprite = numbers[0];
		}
	}
}
