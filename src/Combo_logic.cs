using UnityEngine;

public class Combo_logic : MonoBehaviour {

    public SpriteRenderer ones;
    public SpriteRenderer tens;
    int n_ones = 0;
    int n_tens = 0;
    public Sprite[] numbers;

    float timer = 0;

	// Use this for initialization
	void Start () 
    {
        timer = 0;
	}

    void OnEnable()
    {
        timer = 0;
    }
	
	// Update is called once per frame
	void Update () {
        if (Game.mode == Game.Modes.SCORE)
        {
            // Splits combo into digit sprites. For example, 27 gives tens 2 and ones 7; from 100 up
            // only the last two digits show. numbers must hold the digits 0 to 9.
            n_ones = Jumper.combo % 10;
            n_tens = Jumper.combo / 10 % 10;

            ones.sprite = numbers[n_ones];
            tens.sprite = numbers[n_tens];
        }
	}
}
