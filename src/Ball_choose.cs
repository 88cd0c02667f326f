/*
 * Runs a sliding ball-picker in which the static index ball_n and the static speed are shared by
 * every copy of this script. Prev and Next spawn an incoming copy off screen, change the index and
 * set the shared speed, so all copies slide and spin together while their buttons are off. Once
 * Stop zeroes the speed, copies past x 10 either way destroy themselves and the rest snap to the
 * centre. A tap on an unlocked ball saves the choice and loads the game level; a tap on a locked
 * one plays this object's sound.
 */
using UnityEngine;

public class Ball_choose : MonoBehaviour {

    /// <summary>
    /// Runs from 0 to 30, so sprite_collection and Game.balls_opened need at least 31 entries.
    /// </summary>
    static public int ball_n = 0;
    private Sprite current;
    public Sprite[] sprite_collection;
    private Transform trans;
    private Vector3 Position;
    private static float speed = 0.0f;
    public BoxCollider btn;
    public Transform ball;
    public SpriteRenderer ball_sprite;
    public SpriteRenderer locked;
    private AudioSource snd;
	
	// Use this for initialization
	void Start () 
    {
        trans = GetComponent<Transform>();
        Position = trans.position;
        ball_sprite.sprite = sprite_collection[ball_n];

	}

    public static void Prev()
    {
        if (ball_n > 0)
        {
            // The new copy's Start runs after the decrement below, so it shows the new ball's
            // sprite.
            Instantiate(Resources.Load("CURRENT", typeof(GameObject)), new Vector2(29.0f, -11.0f), new Quaternion(0, 0, 0, 0));
            speed = -60;
            ball_n--;
        }
    }

    public static void Next()
    {
        if (ball_n < 30)
        {
            Instantiate(Resources.Load("CURRENT", typeof(GameObject)), new Vector2(-29.0f, -11.0f), new Quaternion(0, 0, 0, 0));
            speed = 60;
            ball_n++;
        }
    }

    public static void Stop()
    {
        speed = 0;
    }
	
	// Update is called once per frame
	void Update () {
	    Position.x += Time.deltaTime * speed;
        trans.position = Position;


        ball.Rotate(new Vector3(0, 0, -speed / 10));

        if (speed > 0)
        {
            btn.enabled = false;
        }
        else if (speed < 0) 
        {
            btn.enabled = false;
        }
        else 
        {
            // Example: after Next, the old copy has slid to about x 29 and is removed, while the
            // new one near 0 snaps to (0, -11).
            if (Position.x > 10f)
            {
                Destroy(this.gameObject);
            }
            if (Position.x < -10f)
            {
                Destroy(this.gameObject);
            }

            Position = new Vector3(0.0f, -11.0f, 0.0f);
            btn.enabled = true;
        }

        if (Game.balls_opened[ball_n])
        {
            locked.enabled = false;
        }
	}

    private void OnTouchDown(Vector3 vec)
    {
        if (Game.balls_opened[ball_n])
        {
            Game.current_ball = ball_n;
            SaveLoad.Save();
            Application.LoadLevel("ghetto_new");
        }
        else if (!Game.balls_opened[ball_n])
        {
            snd = gameObject.GetComponent<AudioSource>();
            snd.Play();
        }
    }
}
