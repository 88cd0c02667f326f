/*
 * Runs a sorting game: a row of three spawned items, each food or trash, waits in front of the
 * player while hunger rises every frame. The Right/Left buttons or a vertical swipe judge the item
 * at the head of the list. Accepting food lowers hunger and scores, and rejecting trash scores.
 * Accepting trash, or hunger passing max_hunger, ends the run. Each decision destroys the head,
 * appends a new random item and re-lays the row. The public statics are tuning values that Start
 * resets and that other scripts, such as SpeedUp, change.
 */
using UnityEngine;
using System.Collections.Generic;

public class River : MonoBehaviour {
    public float hunger;
    public int lvl;
    int points;
    
    public GameObject food;
    public GameObject trash;
    
    public GUITexture hunger_bar;
    
    public TextMesh finished_tex;
    public TextMesh points_tex;
    public TextMesh lvl_txt;
    
    public bool finished;
    
    /// <summary>
    /// Queue of live items, with index 0 the one being judged; Restart fills it to three, and every
    /// decision removes one and adds one, so it holds three while a run is on.
    /// </summary>
    List<GameObject> objects = new List<GameObject>();
    
    int trash_count;
    
    float width = Screen.width/100f,
    height = Screen.height/100f;
    
    /// <summary>
    /// Position saved by OnTouchDown; new_touch lets OnTouchStay act only once per press.
    /// </summary>
    Vector2 first_touch;
    bool new_touch;
    
    public GameObject options;
    
    public static int points_lvl;
    public static int food_add;
    public static int start_speed;
    public static int lvl_add;
    public static int max_speed;
    public static int max_hunger;
    
    void Start() {
        start_speed = 10;
        food_add = 30;
        points_lvl = 30;
        lvl_add = 2;
        max_hunger = 100;
        max_speed = 10;
        Restart();
    }
    
    void Restart() {
        // Integer division: with max_hunger 100 this is 1*30 = 30, so a run starts at 30% hunger.
        hunger = (max_hunger/100)*30;
        new_touch = false;
        trash_count = 0;
        finished_tex.text = string.Empty;
        lvl_txt.text = "Lvl:0";
        points_tex.text = "0";
        points = 0;
        lvl = 0;
        finished = false;
        
        // The three items are laid at x = 5, 0, -5 (y = -5), with the head on the right.
        CreateObject();
        CreateObject();
        CreateObject();
        for (int i=0; i < objects.Count; i++) {
            objects[i].transform.position = new Vector2(5-i*5, -5);
        }
    }
    
    void PointUp() {
        points++;
        points_tex.text = points.ToString();
        // Level counts whole multiples of points_lvl: with 30, 59 points is level 1 and 60 is
        // level 2.
        lvl = points/points_lvl;
        lvl_txt.text = "Lvl: "+lvl.ToString();
    }
    
    void Finished() {
        finished = true;
        finished_tex.text = "WASTED";
        foreach (GameObject o in objects) {
            Destroy(o);
        }
        objects.Clear();
        options.SetActive(true);
        // Deactivating this object stops its Update, and the options screen takes over.
        gameObject.SetActive(false);
    }
    
    void Update () {
        if (!finished) {
            if (hunger < max_hunger) {
                int speed;
                // The rate per second grows by lvl_add per level but is capped; with Start's
                // values (10 and a cap of 10) it stays 10, so hunger climbs from 30 to 100 in 7
                // seconds.
                speed = start_speed + lvl*lvl_add;
                if (speed > max_speed)
                    speed = max_speed;
                hunger += speed*Time.deltaTime;
                if (hunger > 0) {
                    // Bar width follows hunger as a percent of max_hunger: hunger 30 of 100 gives
                    // 0.33*30 = 9.9 units of Screen.height/100.
                    hunger_bar.pixelInset = new Rect(height*6.9f,height*3.3f,height*0.33f*hunger*100/max_hunger,height*0.9f);
                }
                else {
                    // Feeding can push hunger below zero; it is clamped to 0 and the bar drawn
                    // empty.
                    hunger = 0;
                    hunger_bar.pixelInset = new Rect(height*6.9f,height*3.3f,height*1.0f*0.0f,height*0.9f);
                }
            } else if (hunger > max_hunger) {
                Finished();
            }
        }
        if (!finished) {
            if (Input.GetButtonDown("Right")) {
                // Accept: food subtracts food_add and scores; trash only marks the run finished,
                // so the queue still advances before Finished tears it down.
                if (objects[0].name == "Food") {
                    hunger-=food_add;
                    PointUp();
                }
                else {
                    finished = true;
                }
                Destroy(objects[0]);
                objects.RemoveAt(0);
                CreateObject();
                for (int i=0; i < objects.Count; i++) {
                    objects[i].transform.position = new Vector2(5-i*5, -5);
                }
                if (finished) {
                    Finished();
                }
            }
            if (Input.GetButtonDown("Left")) {
                // Reject: discarding trash scores, while discarding food has no effect beyond
                // advancing.
                if (objects[0].name == "Trash") {
                    PointUp();
                }
                Destroy(objects[0]);
                objects.RemoveAt(0);
                CreateObject();
                for (int i=0; i < objects.Count; i++) {
                    objects[i].transform.position = new Vector2(5-i*5, -5);
                }
            }
        }
        else {
            if (Input.GetButtonDown("Right")) {
                Restart();
            }
            if (Input.GetButtonDown("Left")) {
                Restart();
            }
        }
    }
    
    void CreateObject() {
        GameObject new_object;
        // With ints the upper bound is excluded, so rnd is 0–4: food on 0–2 (3 in 5), trash on
        // 3–4.
        int rnd = Random.Range(0, 5);
        // trash_count reaching 3 forces food, so at most three trash items appear in a row.
        if (rnd < 3 || trash_count == 3) {
            new_object = Instantiate(food, transform.position, transform.rotation) as GameObject;
            new_object.name = "Food";
            trash_count = 0;
        }
        else {
            new_object = Instantiate(trash, transform.position, transform.rotation) as GameObject;
            new_object.name = "Trash";
            trash_count++;
        }
        objects.Add(new_object);
    }
    
    void OnTouchDown(Vector3 vec) {
        if (!finished) {
            first_touch = vec;
            new_touch = true;
        } else {
            Restart();
        }
    }
    void OnTouchStay(Vector3 vec) {
        if (new_touch) {
            // A drag of more than 3 units up accepts and then advances; more than 3 down only
            // advances, and unlike the Left button it does not score for trash.
            if (vec.y-first_touch.y > 3) {
                Accept();
                Move();
                new_touch = false;
            }
            else if (vec.y-first_touch.y < -3) {
                Move();
                new_touch = false;
            }
            // Finished runs after the queue has advanced, in the same order as the button path.
            if (finished) {
                Finished();
            }
        }
    }

    /// <summary>
    /// Same rule as the Right button: food feeds and scores, while trash only sets finished for the
    /// caller to act on.
    /// </summary>
    void Accept() {
        if (objects[0].name == "Food") {
            hunger-=food_add;
            PointUp();
        }
        else {
            finished = true;
        }
    }
    
    void Move() {
        Destroy(objects[0]);
        objects.RemoveAt(0);
        CreateObject();
        for (int i=0; i < objects.Count; i++) {
            objects[i].transform.position = new Vector2(5-i*5, -5);
        }
    }
}
