/*
 * Draws Jumper.points each frame as up to three digit sprites, mirrored on a second set of
 * renderers. The hundreds digit is shown only above 99, and then final is shifted right by 0.35 to
 * make room.
 */
using UnityEngine;

public class Score_logic : MonoBehaviour {
    public SpriteRenderer ones;
    public SpriteRenderer tens;
    public SpriteRenderer hunds;
    
    public SpriteRenderer fs_ones;
    public SpriteRenderer fs_tens;
    public SpriteRenderer fs_hunds;
    
    public GameObject final;
    
    public Sprite[] numbers;
	
    int n_ones;
    int n_tens;
    
    int left;
    
	void Update () {
        // For 123: left = 23, hundreds uses numbers[1], tens numbers[2] and ones numbers[3].
        // numbers needs ten sprites indexed by digit, and points/100 stays in range only below
        // 1000.
        left = Jumper.points%100;
        if (Jumper.points > 99) {
            hunds.enabled = true;
            fs_hunds.enabled = true;
            final.transform.localPosition = new Vector2(0.35f,0);
        }
        else {
            hunds.enabled = false;
            fs_hunds.enabled = false;
            final.transform.localPosition = new Vector2(0f,0);
        }
        hunds.sprite = numbers[Jumper.points/100];
        fs_hunds.sprite = numbers[Jumper.points/100];
        tens.sprite = numbers[left/10];
        fs_tens.sprite = numbers[left/10];
        if (left > 0) {
            ones.sprite = numbers[left%10];
            fs_ones.sprite = numbers[left%10];
        }
        else {
            ones.sprite = numbers[0];
            fs_ones.sprite = numbers[0];
        }
	}
}
