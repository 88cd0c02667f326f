/*
 * Runs the throw cycle through a shared state value that moves from drawing to jumping to falling
 * to waiting. In drawing, a drag sets the player's launch force. In jumping, a second drag aims
 * the ball in slow motion with a previewed arc, and release throws it. Update turns falling into
 * waiting about one second later, and a touch-up in waiting destroys the old objects and respawns
 * through CreateJumper. The static counters and their maxima are shared with other scripts and
 * mirrored into Game, whose records SaveLoad loads at start and saves on every respawn.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using System;

public class Jumper : MonoBehaviour {

	private bool new_touch;
	private Vector2 first_touch;
	private Vector2 last_touch;
	private Vector2 force_vector;

	private LineRenderer lineRender;
	private float dist;
	public enum States{ drawing, jumping, falling, waiting};
	public static States state;
	/// <summary>
	/// Combo value seen at the previous respawn; ComboRecount reads an unchanged combo as no gain
	/// during the last throw.
	/// </summary>
	private int prev_combo;
	public static int max_combo;
	public static int combo;
	/// <summary>
	/// Points value seen at the previous respawn, compared the same way by PointsRecount.
	/// </summary>
	private int prev_points;
	public static int max_points;
	public static int points;
	public static int max_clean;
	public static int clean;
	public float timer;
	public GameObject circle;
	public GameObject[] traject;
	public SpriteRenderer[] lives;
	/// <summary>
	/// Remaining throws. Each ball throw subtracts one, and LivesRecount treats -1 as game over,
	/// which House_btn also sets directly.
	/// </summary>
	public static int live;
	private bool giftiz;
	/// <summary>
	/// When true, the drag is drawn with the circle and line renderer and the capped drag vector is
	/// the force; when false, forces point from the body or ball toward the touch.
	/// </summary>
	private bool draw = true;

	private GameObject player;
	public GameObject[] parts;

	public Animator combo_object;

	/// <summary>
	/// Pushes the ball sideways each frame while falling, at one tenth of this value.
	/// </summary>
	public float wind;

	private GameObject ball;
	private GameObject ball_light;
	public GameObject menu;
	public AudioSource music;
	// Use this for initialization
	void Start () {
		giftiz = false;
		timer = 0;
		live = 5;
		lineRender = GetComponent<LineRenderer> ();
		lineRender.sortingOrder = 100;
		lineRender.SetWidth (0.45f, 0.45f);
		combo = 0;
		points = 0;
		clean = 0;
		// Replaces any inspector-assigned array with 11 empty slots that CreateJumper fills by
		// name.
		parts = new GameObject[11];
		// Loading must come before the Game records are copied into the local maxima below.
		SaveLoad.Load();
		max_combo = Game.max_combo;
		max_points = Game.max_points;
		max_clean = Game.max_clean;
		// Starting in waiting means the first touch-up spawns the player through CreateJumper.
		state = States.waiting;
		Game.throws = 0;
		Game.hits = 0;
	}

	/// <summary>
	/// Spawns the player prefab at a random x on y -7.1 and finds the ball, its light and 11 parts
	/// by name. In SCORE mode the range shifts left as points grow: with points 3, x1 is 6 and x
	/// comes from 6 up to but not including 9; from points 14, x1 is held at -15. In other modes
	/// the upper bound is 15 - combo*3, so from combo 10 the range collapses and Range returns -15.
	/// </summary>
	private void CreateJumper(){
		if(Game.mode == Game.Modes.SCORE){
			int x1 = 12 - points*2;
			if(x1 < -15){
				x1 = -15;
			}
			player = (GameObject)Instantiate (Resources.Load("black", typeof(GameObject)), new Vector2(UnityEngine.Random.Range(x1,12-points), -7.1f), new Quaternion(0,0,0,0));
		}
		else{
			int x1 = 15 - combo*3;
			if(x1 < -15){
				x1 = -15;
			}
			player = (GameObject)Instantiate (Resources.Load("black", typeof(GameObject)), new Vector2(UnityEngine.Random.Range(-15,x1), -7.1f), new Quaternion(0,0,0,0));
		}
		ball = GameObject.Find("ball");
		ball_light = GameObject.Find("ball_light");
		parts [0] = GameObject.Find("head");
		parts [1] = GameObject.Find("left_shoulder");
		parts [2] = GameObject.Find("right_shin");
		parts [3] = GameObject.Find("right_hip");
		parts [4] = GameObject.Find("right_forearm");
		parts [5] = GameObject.Find("right_shoulder");
		parts [6] = GameObject.Find("right_boot");
		parts [7] = GameObject.Find("left_shin");
		parts [8] = GameObject.Find("left_hip");
		parts [9] = GameObject.Find("left_forearm");
		parts [10] = GameObject.Find("left_boot");

		parts[10].transform.Rotate(new Vector3(0, 0, -30));

		// Score mode updates points, combo and lives. Other modes only update the combo.
		// BallsRecount and the save run in both.
		if (Game.mode == Game.Modes.SCORE) {
			PointsRecount ();
			ComboRecount ();
			LivesRecount ();
		} else {
			ComboRecount();
		}
		BallsRecount ();
		SaveLoad.Save ();
	}

	// Update is called once per frame
	void Update () {
		// While falling, timer counts up from the 0 set at respawn, and after one second the state
		// becomes waiting. The wind force is applied on every falling frame until then.
		if (state == Jumper.States.falling) { 
			timer += Time.deltaTime;
			if( timer > 1){
				state = States.waiting;
			}
			ball.rigidbody2D.AddForce (new Vector2 (wind/10, 0));
		} else if (state == States.waiting) {
		
		}
	}

	void OnTouchDown(Vector3 vec){
		if(state == States.drawing){
			first_touch = vec;
			new_touch = true;
			if(draw){
				circle.transform.position = vec;
				circle.SetActive (true);
				lineRender.SetVertexCount(2);
				lineRender.SetPosition(0, first_touch);
			}		
			// Refreshes the ball and part references at the start of each aim, before OnTouchUp
			// applies forces to them.
			ball = GameObject.Find("ball");
			ball_light = GameObject.Find("ball_light");
			parts [0] = GameObject.Find("head");
			parts [1] = GameObject.Find("left_shoulder");
			parts [2] = GameObject.Find("right_shin");
			parts [3] = GameObject.Find("right_hip");
			parts [4] = GameObject.Find("right_forearm");
			parts [5] = GameObject.Find("right_shoulder");
			parts [6] = GameObject.Find("right_boot");
			parts [7] = GameObject.Find("left_shin");
			parts [8] = GameObject.Find("left_hip");
			parts [9] = GameObject.Find("left_forearm");
			parts [10] = GameObject.Find("left_boot");			
		}
		else if(state == States.jumping){
			first_touch = vec;
			new_touch = true;

			// Slow motion while aiming: time runs at a quarter, and the fixed and maximum steps
			// are divided by 4, so physics steps per real second stay the same. OnTouchUp in
			// jumping multiplies them back by 4 and restores the music pitch.
			Time.timeScale = 0.25f;
			Time.fixedDeltaTime /= 4;
			Time.maximumDeltaTime /= 4;
			music.pitch = 0.5f;

			if(draw){
				circle.transform.position = vec;
				circle.SetActive (true);
				lineRender.SetVertexCount(2);
				lineRender.SetPosition(0, first_touch);
			}
		}
		else if(state == States.falling){

		}
		else if(state == States.waiting){

		}
	}
	
	void OnTouchStay(Vector3 vec){
		if(state == States.drawing){
			// The drag is capped at length 15. A drag of (30, 40) has length 50 and becomes (9,
			// 12); last_touch is then the capped end point.
			force_vector = new Vector2 (vec.x, vec.y)-first_touch;
			if(force_vector.magnitude > 15){
				force_vector.Normalize();
				force_vector *= 15;
			}
			last_touch = first_touch + force_vector;

			if(draw){
				lineRender.SetPosition(1, last_touch);
			}
		}
		else if(state == States.jumping){
			force_vector = new Vector2 (vec.x, vec.y)-first_touch;
			if(force_vector.magnitude > 15){
				force_vector.Normalize();
				force_vector *= 15;
			}
			last_touch = first_touch + force_vector;

			if(draw){
				lineRender.SetPosition(1, last_touch);
			}

			// Previews the ball's path from its current position, using the capped drag as the
			// starting velocity.
			DrawTrajectoryLine(force_vector, ball.transform.position);

		}
		else if(state == States.falling){
			
		}
		else if(state == States.waiting){
			
		}

	}

	/// <summary>
	/// Places the traject markers along a predicted arc. The velocity is scaled per axis and
	/// stepped with fixedDeltaTime, and every tenth step sets marker i/10. With points 4 there are
	/// (20 - 2)*5 = 90 steps using markers 0 to 8; with points 0, 100 steps use markers 0 to 9;
	/// from 20 points on no step runs. Markers that are not reached keep their last position.
	/// </summary>
	void DrawTrajectoryLine(Vector2 startVelocity, Vector2 startPos)
	{
		startVelocity.x *= 0.299f;
		startVelocity.y *= 0.429f;

		int iMaxFrames = 100;
		if(points < 20){
			iMaxFrames = (20 - points/2)*5; 
		}
		else {
			iMaxFrames = 0;
		}
		Vector2 pos = startPos;
		Vector2 velocity = startVelocity;
		Vector2 gravity= new Vector2(Physics.gravity.x, Physics.gravity.y);
		for(int i=0;i<iMaxFrames;i++)
		{
			velocity += gravity * Time.fixedDeltaTime;
			pos = pos + velocity*Time.fixedDeltaTime*i + 0.5f * gravity*Time.fixedDeltaTime * Time.fixedDeltaTime * i * i;
			if(i%10 == 0){
				traject[i/10].transform.position = pos;
			}
		}
	}

	void DrawTrajectory(Vector2 startVelocity, Vector2 startPos){
		startVelocity.x *= 0.33f;
		startVelocity.y *= 0.43f;

		int iMaxFrames = 10; 
		Vector2 pos = startPos;
		Vector2 velocity = startVelocity;
		Vector2 gravity= new Vector2(Physics.gravity.x, Physics.gravity.y);
		for(int i=0;i<iMaxFrames;i++)
		{
			velocity = startVelocity + gravity * Time.fixedDeltaTime * (i * 30);
			pos = pos + velocity*Time.fixedDeltaTime*(i * 30) + 0.5f * gravity*Time.fixedDeltaTime * Time.fixedDeltaTime * (i * 30) * (i * 30);
			traject[i].transform.position = pos;
		}
	}

	void OnTouchUp(Vector3 vec){
		if(state == States.drawing){
			if(draw){
				// Launches the body with 70 times the capped drag and the ball with 4 times, then
				// lowers part gravity to 0.3 before entering jumping.
				player.rigidbody2D.AddForce(force_vector*70);
				ball.rigidbody2D.AddForce(force_vector*4);	
				circle.SetActive(false);
			} else {
				player.rigidbody2D.AddForce(new Vector2(last_touch.x - player.transform.position.x, last_touch.y - player.transform.position.y)*50);
				ball.rigidbody2D.AddForce(new Vector2(last_touch.x - player.transform.position.x, last_touch.y - player.transform.position.y)*3);
			}
			player.rigidbody2D.gravityScale = 1;

			if(draw){
				lineRender.SetVertexCount(0);
			}		
			for(int i = 0; i<11; i++){
				parts [i].rigidbody2D.gravityScale = 0.3f;
			}
			state = States.jumping;
		}
		else if(state == States.jumping){
			Time.timeScale = 1f;
			Time.fixedDeltaTime *= 4;
			Time.maximumDeltaTime *= 4;
			music.pitch = 1f;

			Game.total_throw++;
			Game.throws++;
			// Each throw costs one life. From a full 5, the sixth throw reaches -1, and the next
			// respawn's LivesRecount ends the game.
			live--;
			for(int i = 0; i<10; i++){
				// Moves all ten preview markers to (0, -100) once the throw is made.
				traject [i].transform.position = new Vector2(0, -100);
			}
			GameObject right_forearm = GameObject.Find("right_forearm");
			// Disabling both forearm hinges and unparenting the ball and its light lets the ball
			// fly free of the body.
			right_forearm.GetComponent<HingeJoint2D>().enabled = false;
			GameObject left_forearm = GameObject.Find("left_forearm");
			left_forearm.GetComponent<HingeJoint2D>().enabled = false;
			ball.transform.parent = null;
			ball_light.transform.parent = null;
			ball.rigidbody2D.mass = 1;
			ball.rigidbody2D.gravityScale = 3;
			player.rigidbody2D.gravityScale = 1.5f;
			for(int i = 0; i<11; i++){
				parts [i].rigidbody2D.gravityScale = 0.5f;
			}
			if(draw){
				// Zeroing the velocity first makes the throw depend only on the drag, scaled by
				// 140.
				ball.rigidbody2D.velocity = new Vector2(0f, 0f);
				ball.rigidbody2D.AddForce(force_vector*140);	
				right_forearm.rigidbody2D.AddForce(force_vector*5);	
				left_forearm.rigidbody2D.AddForce(force_vector*5);
				circle.SetActive(false);
			} else {
				ball.rigidbody2D.AddForce(new Vector2(vec.x - ball.transform.position.x, vec.y - ball.transform.position.y)*100);
				right_forearm.rigidbody2D.AddForce(new Vector2(vec.x - ball.transform.position.x, vec.y - ball.transform.position.y)*5);	
				left_forearm.rigidbody2D.AddForce(new Vector2(vec.x - ball.transform.position.x, vec.y - ball.transform.position.y)*5);
			}
			if(draw){
				lineRender.SetVertexCount(0);
			}		
			state = States.falling;
		}
		else if(state == States.falling){
			
		}
		else if(state == States.waiting){
			// Respawn: the old objects are destroyed and CreateJumper builds new ones. Only SCORE
			// mode moves on to drawing; other modes stay in waiting.
			Destroy(player);
			Destroy(ball);
			Destroy(ball_light);
			CreateJumper();
			timer = 0;
			if(Game.mode == Game.Modes.SCORE){
				state = States.drawing;
			}
		}
	}

	/// <summary>
	/// Runs once per respawn, and combo is never increased in this class. If combo equals
	/// prev_combo, the record is updated and reported, animator value 2 is set when the run was
	/// above 1, and combo is reset to 0. For example, prev 3 and combo 3 sets 2 and leaves both at
	/// 0, while prev 2 and combo 3 sets 1 and stores 3.
	/// </summary>
	private void ComboRecount(){
		if(combo == prev_combo){
			if(combo > max_combo){
				max_combo = combo;
				Social.ReportScore(max_combo, "YOUR_LEADERBOARD_ID_COMBO", (bool success) => {
				});
				Game.max_combo = max_combo;
			}
			if(prev_combo != 0 && combo > 1){
				combo_object.SetInteger("combo", 2);
			}
			combo = 0;
		}
		else if(combo > 1){
			combo_object.SetInteger("combo", 1);
		}
		prev_combo = combo;
	}

	/// <summary>
	/// When points did not change since the previous respawn, the points and clean records are
	/// updated. points itself is not reset here.
	/// </summary>
	private void PointsRecount(){
		if(points == prev_points){
			if(points > max_points){
				max_points = points;
				Social.ReportScore(max_points, "YOUR_LEADERBOARD_ID_POINTS", (bool success) => {
				});
				Game.max_points = max_points;
			}
			if(clean > max_clean){
				max_clean = clean;
				Game.max_clean = max_clean;
			}
		}
		prev_points = points;
	}

	/// <summary>
	/// Reports the achievements from the stored records (clean above 9, points above 49). Once a
	/// threshold is reached, the report repeats on every respawn.
	/// </summary>
	private void BallsRecount(){
		if(Game.max_clean > 9){
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_CLEAN", 100.0, (bool success) => {
			});
		}
		if(Game.max_points > 49){
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_POINTS", 100.0, (bool success) => {
			});
		}
	}

	private void LivesRecount(){
		if (live > 5) {
			live = 5;
		}
		// One icon per remaining life: live 3 enables icons 0 to 2 and hides 3 and 4.
		for(int i = 0; i<5; i++){
			if(i < live){
				lives[i].enabled = true;
			}
			else{
				lives[i].enabled = false;
			}
		}
		// Game over. The achievement needs exactly half the throws to be hits, such as 3 of 6.
		// Then the counters reset and the menu returns.
		if(live == -1){
			if(Game.hits * 2 == Game.throws){
				Game.balls_opened[15] = true;
				Social.ReportProgress("YOUR_ACHIEVEMENT_ID_HALF_HITS", 100.0, (bool success) => {
				});
			}
			Game.throws = 0;
			Game.hits = 0;
			Game.mode = Game.Modes.MENU;
			menu.SetActive(true);
			// Counts down to an interstitial: at 0 one is shown and the count goes back to 2, so
			// every second game over shows one. Otherwise one is created.
			Game.next_interstitial--;
			// Once set, giftiz stays true until Start runs again, so the mission call repeats on
			// every later game over.
			if(max_points > 5){
				giftiz = true;
			}
			if(giftiz){
				GiftizBinding.missionComplete();
			}
			if(Game.next_interstitial == 0){
				GoogleConection.ShowInterstitial();
				Game.next_interstitial = 2;
			}
			else{
				GoogleConection.CreateInterstitial();
			}
		}
	}
}
