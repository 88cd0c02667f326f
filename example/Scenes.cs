/*
 * Builds each named scene as live GameObjects when Host calls Build, which Program installs as
 * Host.scene_builder, so a scene appears only after the host has destroyed the old objects at the
 * end of the frame that asked for the load. Make creates and places an object, Button adds a
 * touchable BoxCollider nearer the camera, and Digits lays out digit sprites from right to left.
 * Art caches one Sprite per name for the whole run, so the same name yields the same Sprite in
 * every scene. Objects passed to Prefab leave the scene and stay only for Resources.Load. The
 * builders only set fields; the scripts' Awake, Start and Update run on the host's later frames.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the scenes that the code loads by name, as the Unity scenes would hold them: each script on
/// its object with the fields it reads set, a BoxCollider on what is touched, and the prefabs that
/// Resources.Load asks for. Sprites are blank placeholders named after what they show.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Static, so the cache outlives scene loads: a sprite name used again in a later scene gives
	/// back the first Sprite made for it.
	/// </summary>
	static Dictionary<string, Sprite> art = new Dictionary<string, Sprite>();

	/// <summary>
	/// Both ghetto scenes get the same layout. An unknown name prints a note and builds nothing, so
	/// the host is left with an empty scene rather than an error.
	/// </summary>
	public static void Build(string name) {
		if (name == "ghetto_new" || name == "ghetto_autumn")
			Game();
		else if (name == "ball_choose_screen")
			BallChoose();
		else if (name == "option")
			Option();
		else
			Console.WriteLine(name + " is not in the project: the scene is empty");
	}

	/// <summary>
	/// Makes a blank Sprite the first time a name is asked for and returns that one from then on.
	/// </summary>
	static Sprite Art(string name) {
		if (!art.ContainsKey(name))
			art[name] = new Sprite { name = name };
		return art[name];
	}

	/// <summary>
	/// Names are prefix plus index: Arts("ball", 31) gives ball0 to ball30, and an empty prefix
	/// gives the digit sprites 0 to 9.
	/// </summary>
	static Sprite[] Arts(string prefix, int count) {
		Sprite[] sprites = new Sprite[count];
		for (int i = 0; i < count; i++)
			sprites[i] = Art(prefix + i);
		return sprites;
	}

	/// <summary>
	/// The parent is set before the position, and the position is in world space, so a child given
	/// x and y lands at those world coordinates rather than offset from its parent; only its z is
	/// copied from the parent.
	/// </summary>
	static GameObject Make(string name, float x, float y, GameObject parent = null, string sprite = null) {
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.position = new Vector3(x, y, parent == null ? 0 : parent.transform.position.z);
		if (sprite != null)
			go.AddComponent<SpriteRenderer>().sprite = Art(sprite);
		return go;
	}

	// A touched object: its collider, in front of what lies at a greater z.
	static GameObject Button(string name, float x, float y, GameObject parent = null, float size = 2, float z = -1) {
		// Make also uses the object's name as its sprite name.
		GameObject go = Make(name, x, y, parent, name);
		// z is set locally after Make, so a button sits at its parent's z plus z. With the default
		// of -1 and a box 1 deep, its front is at -1.5, nearer the camera than the -0.5 of the
		// full-screen colliders at z 0, and Raycast takes the nearest front.
		go.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y, z);
		go.AddComponent<BoxCollider>().size = new Vector3(size, size, 1);
		return go;
	}

	/// <summary>
	/// The camera sits at z -10, so rays start in front of every object. The MainCamera tag lets
	/// Camera.main find it, and TouchLogic on it is what turns touches into messages to colliders.
	/// </summary>
	static GameObject Camera(float y) {
		GameObject go = Make("Main Camera", 0, y);
		go.transform.position = new Vector3(0, y, -10);
		go.tag = "MainCamera";
		// With the 480-pixel screen height, a size of 10 gives 20/480 = 1/24 unit a pixel, so the
		// view spans about 33.3 by 20 units around the camera.
		go.AddComponent<Camera>().orthographicSize = 10;
		go.AddComponent<TouchLogic>();
		return go;
	}

	static SpriteRenderer[] Digits(GameObject parent, params string[] names) {
		SpriteRenderer[] digits = new SpriteRenderer[names.Length];
		for (int i = 0; i < names.Length; i++)
			digits[i] = Make(names[i], parent.transform.position.x - i, parent.transform.position.y, parent, "0").GetComponent<SpriteRenderer>();
		return digits;
	}

	static GameObject Prefab(string path, GameObject prefab) {
		// Registering removes the object and its children from the scene, so it gets no frames and
		// is not printed, but it still answers Resources.Load under path.
		Host.RegisterPrefab(path, prefab);
		return prefab;
	}

	static void Game() {
		GameObject camera = Camera(0);
		AudioSource music = camera.AddComponent<AudioSource>();
		camera.AddComponent<MainLogic>();
		SpecialEffectsScript effects = camera.AddComponent<SpecialEffectsScript>();
		// Each effect is made, registered, and then given its component, so the fields point at
		// the prefabs, which stay out of the scene.
		effects.explosionEffect = Prefab("explosion", Make("explosion", 0, 0, null, "explosion")).AddComponent<ParticleSystem>();
		effects.vortexEffect = Prefab("vortex", Make("vortex", 0, 0, null, "vortex")).AddComponent<ParticleSystem>();
		effects.trailPrefab = Prefab("trail", Make("trail", 0, 0, null, "trail"));
		effects.trailPrefab.AddComponent<TrailRenderer>().time = 0.5f;
		camera.AddComponent<TapLogic>();
		// Player builds the body without a parent; registering it under "black" takes it and all
		// its parts out of this scene.
		Prefab("black", Player());

		// Jumper takes touches over the whole screen, behind the buttons.
		GameObject court = Make("jumper", 0, 0);
		court.AddComponent<LineRenderer>();
		// 40 by 24 covers the 33.3 by 20 view, so a touch missed by every button reaches the
		// jumper.
		court.AddComponent<BoxCollider>().size = new Vector3(40, 24, 1);
		Jumper jumper = court.AddComponent<Jumper>();
		jumper.music = music;
		jumper.wind = 2;
		jumper.circle = Make("circle", 0, 0, null, "circle");
		jumper.circle.SetActive(false);
		jumper.traject = new GameObject[10];
		for (int i = 0; i < 10; i++)
			jumper.traject[i] = Make("dot" + i, 0, -100);
		GameObject lives = Make("lives", -15, 9);
		jumper.lives = new SpriteRenderer[5];
		for (int i = 0; i < 5; i++)
			jumper.lives[i] = Make("life" + i, -15 + i, 9, lives, "life").GetComponent<SpriteRenderer>();
		// The lives parent starts inactive, which also hides its children, and it is handed to the
		// play button below.
		lives.SetActive(false);
		jumper.combo_object = Make("combo", 0, 6).AddComponent<Animator>();

		GameObject help = Make("help", 0, 0, null, "help");
		help.SetActive(false);
		// At z -5 the help's front is at -5.5, nearer than any button, so while it is active it
		// takes every touch over the screen.
		help.transform.position = new Vector3(0, 0, -5);
		help.AddComponent<BoxCollider>().size = new Vector3(40, 24, 1);
		Help_screen_logic pages = help.AddComponent<Help_screen_logic>();
		// The pages are made after the help object has moved to z -5, so they copy that z.
		pages.help1 = Make("help1", 0, 0, help, "help_page1");
		pages.help2 = Make("help2", 0, 0, help, "help_page2");

		GameObject menu = Make("menu", 0, 0, null, "menu");
		jumper.menu = menu;
		// The play button's box is 3 units wide, larger than the default of 2.
		Play_button play = Button("play", 0, 0, menu, 3).AddComponent<Play_button>();
		play.menu = menu;
		play.lives = lives;
		Button("leaderboard", -4, -4, menu).AddComponent<Leaderboard_btn>();
		Button("achievements", 4, -4, menu).AddComponent<Achives_btn>();
		Button("help_btn", 8, -4, menu).AddComponent<Help_btn_logic>().help = help;
		Sound_logic sound = Button("sound", -8, -7, menu).AddComponent<Sound_logic>();
		sound.sound_on = Make("sound_on", -8, -7, sound.gameObject, "sound_on").GetComponent<SpriteRenderer>();
		sound.sound_off = Make("sound_off", -8, -7, sound.gameObject, "sound_off").GetComponent<SpriteRenderer>();
		Music_logic music_btn = Button("music", -4, -7, menu).AddComponent<Music_logic>();
		music_btn.music = music;
		music_btn.music_on = Make("music_on", -4, -7, music_btn.gameObject, "music_on").GetComponent<SpriteRenderer>();
		music_btn.music_off = Make("music_off", -4, -7, music_btn.gameObject, "music_off").GetComponent<SpriteRenderer>();
		Button("balls", 0, -7, menu).AddComponent<balls_btn>();
		Button("autumn", 4, -7, menu).AddComponent<autumn_btn>();
		Button("options", 8, -7, menu).AddComponent<OptionButton>();
		SpriteRenderer[] best = Digits(Make("max_score", -10, 4, menu), "max_ones", "max_tens", "max_hunds");
		// The digits' parent is reached through the ones digit, since Digits returns only
		// renderers.
		Max_score_logic max_score = best[0].transform.parent.gameObject.AddComponent<Max_score_logic>();
		max_score.ones = best[0]; max_score.tens = best[1]; max_score.hunds = best[2];
		max_score.numbers = Arts("", 10);
		SpriteRenderer[] best_combo = Digits(Make("max_combo", 10, 4, menu), "max_combo_ones", "max_combo_tens", "max_combo_hunds");
		Max_combo_logic max_combo = best_combo[0].transform.parent.gameObject.AddComponent<Max_combo_logic>();
		max_combo.ones = best_combo[0]; max_combo.tens = best_combo[1]; max_combo.hunds = best_combo[2];
		max_combo.numbers = Arts("", 10);

		Button("house", 15, 9).AddComponent<House_btn>().menu = menu;
		GameObject score_object = Make("score", 2, 9);
		Score_logic score = score_object.AddComponent<Score_logic>();
		SpriteRenderer[] digits = Digits(score_object, "ones", "tens", "hunds");
		score.ones = digits[0]; score.tens = digits[1]; score.hunds = digits[2];
		// final is a child of menu, so it is shown and hidden with the menu.
		score.final = Make("final", 2, 2, menu);
		SpriteRenderer[] final_digits = Digits(score.final, "fs_ones", "fs_tens", "fs_hunds");
		score.fs_ones = final_digits[0]; score.fs_tens = final_digits[1]; score.fs_hunds = final_digits[2];
		score.numbers = Arts("", 10);
		GameObject combo_digits = Make("combo_digits", 6, 9);
		Combo_logic combo = combo_digits.AddComponent<Combo_logic>();
		SpriteRenderer[] combo_sprites = Digits(combo_digits, "combo_ones", "combo_tens");
		combo.ones = combo_sprites[0]; combo.tens = combo_sprites[1];
		combo.numbers = Arts("", 10);

		GameObject basket = Make("basket", 10, 3, null, "basket");
		basket.AddComponent<AudioSource>();
		basket.AddComponent<basket_collider>().basket_anim = basket.AddComponent<Animator>();
		basket.AddComponent<Busket>();
		// Upper_trigger and Down_trigger sit half a unit above and below the basket's centre;
		// their Collider2D has no shape, and Program's hoop reaches them only by name.
		Make("Upper_trigger", 10, 3.5f).AddComponent<Collider2D>();
		Make("Down_trigger", 10, 2.5f).AddComponent<Collider2D>();
		Make("border", 0, -9).tag = "Border";
		GameObject line = Make("line", 0, 0);
		line.AddComponent<LineRenderer>();
		DrawLine3d draw = line.AddComponent<DrawLine3d>();
		draw.origin = Make("line_origin", -5, 5, line).transform;
		draw.distanation = Make("line_end", 5, 5, line).transform;
		DrawLine flat = line.AddComponent<DrawLine>();
		// Both line scripts share the same origin and end transforms, so moving one endpoint moves
		// both lines.
		flat.origin = draw.origin;
		flat.distanation = draw.distanation;
		GameObject services = Make("services", 0, 0);
		services.AddComponent<GoogleMarket>();
		services.AddComponent<GoogleConection>();
		services.AddComponent<Back_to_menu>();
		services.AddComponent<Wind>();
	}

	// The "black" prefab: the jumper's body with the ball in his arms.
	static GameObject Player() {
		GameObject player = Make("black", 0, 0, null, "player");
		player.tag = "Player";
		player.AddComponent<Rigidbody2D>();
		AudioSource hit_player = player.AddComponent<AudioSource>();
		player.AddComponent<Player_logic>();
		string[] parts = { "head", "left_shoulder", "right_shin", "right_hip", "right_forearm", "right_shoulder", "right_boot", "left_shin", "left_hip", "left_forearm", "left_boot" };
		foreach (string name in parts) {
			// Head at y 3 and every other part at y 1, all in world space under a player at the
			// origin.
			GameObject part = Make(name, 0, name == "head" ? 3 : 1, player);
			part.tag = "Player";
			part.AddComponent<Rigidbody2D>();
			if (name.EndsWith("forearm"))
				part.AddComponent<HingeJoint2D>();
			if (name == "head") {
				part.AddComponent<AudioSource>();
				part.AddComponent<Head_logic>();
			}
		}
		GameObject ball = Make("ball", 1, 3, player, "ball0");
		ball.AddComponent<Rigidbody2D>();
		ball.AddComponent<AudioSource>();
		Ball_logic logic = ball.AddComponent<Ball_logic>();
		// The ball plays its hit sound through the body's AudioSource, not its own.
		logic.hit_player = hit_player;
		logic.sprite_collection = Arts("ball", 31);
		Make("ball_light", 1, 3, player).AddComponent<Ball_light_logic>().ball = ball;
		return player;
	}

	// The "CURRENT" ball of the chooser, with its lock.
	static GameObject Current() {
		GameObject current = Make("CURRENT", 0, -11);
		current.AddComponent<AudioSource>();
		Ball_choose choose = current.AddComponent<Ball_choose>();
		// The chooser's own 8 by 8 collider sits at z 0 and is added without Button, so it does
		// not take the -1 depth.
		choose.btn = current.AddComponent<BoxCollider>();
		choose.btn.size = new Vector3(8, 8, 1);
		choose.sprite_collection = Arts("ball", 31);
		choose.ball = Make("skin", 0, -11, current, "ball0").transform;
		choose.ball_sprite = choose.ball.GetComponent<SpriteRenderer>();
		choose.locked = Make("lock", 0, -11, current, "lock").GetComponent<SpriteRenderer>();
		return current;
	}

	static void BallChoose() {
		// At y -8 the view spans y -18 to 2, which holds every object built below.
		Camera(-8);
		Prefab("CURRENT", Current());
		// The first CURRENT is registered as the prefab and removed from the scene; this second
		// one is the one the scene shows.
		Current();
		GameObject next = Button("next", 10, -11, null, 3);
		GameObject prev = Button("prev", -10, -11, null, 3);
		ball_next to_next = next.AddComponent<ball_next>();
		ball_prev to_prev = prev.AddComponent<ball_prev>();
		// Both arrow scripts get both colliders.
		to_next.next = to_prev.next = next.GetComponent<BoxCollider>();
		to_next.prev = to_prev.prev = prev.GetComponent<BoxCollider>();
		Button("back", 0, -16).AddComponent<back_btn>();
	}

	static void Option() {
		Camera(0);
		// River takes swipes over the whole screen, behind the options' buttons.
		GameObject river_object = Make("River", 0, 0);
		// 40 by 24 again covers the whole view, with the option buttons in front at z -1.
		river_object.AddComponent<BoxCollider>().size = new Vector3(40, 24, 1);
		River river = river_object.AddComponent<River>();
		river.food = Prefab("food", Make("food", 0, 0, null, "food"));
		river.trash = Prefab("trash", Make("trash", 0, 0, null, "trash"));
		river.hunger_bar = Make("hunger_bar", 0, 8).AddComponent<GUITexture>();
		river.finished_tex = Make("finished", 0, 4).AddComponent<TextMesh>();
		river.points_tex = Make("points", -12, 8).AddComponent<TextMesh>();
		river.lvl_txt = Make("lvl", 12, 8).AddComponent<TextMesh>();
		Make("left", -12, -8).AddComponent<LeftTap>();
		Make("right", 12, -8).AddComponent<RightTap>();

		GameObject options = Make("Options", 0, 0);
		river.options = options;
		MarkOptions marks = options.AddComponent<MarkOptions>();
		string[] settings = { "start_speed", "food_add", "points_lvl", "lvl_add", "max_speed", "max_hunger" };
		TextMesh[] texts = new TextMesh[6];
		for (int i = 0; i < 6; i++) {
			// Rows run down from y 7 in steps of 2.5, the sixth ending at -5.5.
			float y = 7 - i * 2.5f;
			texts[i] = Make(settings[i], 0, y, options).AddComponent<TextMesh>();
			// type carries the row and the step: row i gives ±(i+1) and ±10(i+1), so for
			// max_hunger (i = 5) the four buttons hold -60, -6, 6 and 60.
			Button(settings[i] + "-10", -9, y, options).AddComponent<OptionUp>().type = -10 * (i + 1);
			Button(settings[i] + "-1", -6, y, options).AddComponent<OptionUp>().type = -(i + 1);
			Button(settings[i] + "+1", 6, y, options).AddComponent<OptionUp>().type = i + 1;
			Button(settings[i] + "+10", 9, y, options).AddComponent<OptionUp>().type = 10 * (i + 1);
		}
		marks.start_speed = texts[0]; marks.food_add = texts[1]; marks.points_lvl = texts[2];
		marks.lvl_add = texts[3]; marks.start_hunger = texts[4]; marks.max_hunger = texts[5];
		Button("start", 0, -8, options).AddComponent<StartButton>().river = river_object;
		Button("speed_up", 6, -8, options).AddComponent<SpeedUp>();
		// While Options is inactive, Raycast skips its buttons and Print leaves out its objects.
		options.SetActive(false);
	}
}
