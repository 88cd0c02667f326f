/*
 * Drives one thrown ball: it picks its sprite from Game.current_ball, plays bounce sounds and
 * scores passes through the hoop. Collisions above speed 3 play a border sound, with a half-second
 * cooldown. They play a player-hit sound, with a two-second cooldown, only while Jumper is
 * waiting. Any touch on the basket marks the shot as not clean. A score needs Upper_trigger and
 * then Down_trigger, and it updates Jumper's and Game's counters by mode.
 */
using UnityEngine;

public class Ball_logic : MonoBehaviour {

    int trigger = 0;
    float f_timer = 0;
    float p_timer = 0;
    AudioSource snd;
    /// <summary>
    /// Never cleared here, so a score after any contact with the basket is not counted as clean.
    /// </summary>
    bool basket_hit;
    GameObject basket;
    AudioSource basket_snd;
    public AudioSource hit_player;
    public Sprite[] sprite_collection;
    SpriteRenderer ball_sprite;

    // Use this for initialization
    void Start () 
    {
        f_timer = 0.0f;
        p_timer = 0.0f;
        trigger = 0;
        basket_hit = false;
        snd = gameObject.GetComponent<AudioSource>();
        basket_snd = GameObject.Find("basket").GetComponent<AudioSource>();
        ball_sprite = gameObject.GetComponent<SpriteRenderer>();
        ball_sprite.sprite = sprite_collection[Game.current_ball];
    }

    void OnCollisionEnter2D(Collision2D obj)
    {
        // Only the sounds need a fast impact; the basket check below runs at any speed.
        if (gameObject.rigidbody2D.velocity.magnitude > 3.0f)
        {
            if (obj.gameObject.tag == "Border")
            {
                // f_timer starts at 0 and only drops below it after the first Update, and while
                // sound is off it is not reset.
                if (f_timer < 0.0f && Game.sound)
                {
                    snd.pitch = 1;
                    snd.Play();
                    f_timer = 0.5f;
                }
            }
            else if (
                Jumper.state == Jumper.States.waiting &&
                obj.gameObject.tag == "Player" &&
                p_timer < 0.0f &&
                Game.sound
                )
            {
                hit_player.Play();
                p_timer = 2.0f;
            }
        }

        if (obj.gameObject.name == "basket")
        {
            basket_hit = true;
        }
    }

    void OnTriggerEnter2D(Collider2D obj)
    {
        // trigger is 0 at first, 1 after passing Upper_trigger, and -1 after reaching Down_trigger
        // first or after a score. The -1 state also stops a later pass from counting.
        if (obj.name == "Upper_trigger" && trigger == 0)
        {
            trigger = 1;
        }
        if (obj.name == "Down_trigger")
        {

            // Plays on every Down_trigger entry, whether or not it scores.
            if (Game.sound)
            {
                basket_snd.Play();
            }
            if (trigger == 1)
            {
                trigger = -1;


                if (Game.mode == Game.Modes.SCORE)
                {
                    Jumper.points++;
                    Jumper.combo++;
                    Jumper.live++;

                }
                else
                {
                    Jumper.combo++;
                }

                    // Reports this achievement at full progress on every score and ignores the
                    // callback's result.
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0, (bool success) => {
                                    });

                
                Game.hits++;
                Game.total_hits++;
                Game.total_points++;

                // Example: in SCORE mode a shot that never touches the basket adds 2 points, 2
                // live, 1 combo and 1 clean, while in other modes it adds 2 combo.
                if (!basket_hit)
                {
                    if (Game.mode == Game.Modes.SCORE)
                    {
                        Jumper.points++;
                        Jumper.live++;
                        Jumper.clean++;
                        Game.total_clean++;
                    }
                    else
                    {
                        Jumper.combo++;
                    }
                }
            }
            else
            {
                trigger = -1;
            }
        }
        
    }

	// Update is called once per frame
	void Update () 
    {
        f_timer -= Time.deltaTime;
        p_timer -= Time.deltaTime;
	}
}
