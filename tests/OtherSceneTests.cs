using UnityEngine;
using Xunit;
using static Fresh;

public class EffectsTests {
	[Fact]
	public void A_tap_bursts_a_finger_draws_a_trail_and_a_pinch_makes_a_vortex() {
		Fresh.Game();
		// Tapping the house spawns an explosion; one second later it and any trail are gone.
		Do("tap house");
		Assert.True(GameObject.Find("explosion(Clone)") != null);
		Do("wait 1");
		Assert.True(GameObject.Find("explosion(Clone)") == null && GameObject.Find("trail(Clone)") == null);
		Do("down 0 5");
		Do("move 2 6");
		// While the finger is held, the trail's world position follows it to (2, 6, 0).
		GameObject trail = GameObject.Find("trail(Clone)");
		Assert.Equal(new Vector3(2, 6, 0), trail.transform.position);
		Do("up 2 6");
		// Unity's overloaded == treats a destroyed object as null, so these checks test whether
		// the trail still exists rather than the C# reference: it outlives the release and is
		// destroyed within half a second.
		Assert.True(trail != null);
		Do("wait 0.5");
		Assert.True(trail == null);
		// When both fingers begin in the same step, no vortex appears; the scene then holds ten
		// explosions, and the first has x scale 4.5.
		Do("pinch 0 5 2 6");
		Assert.True(GameObject.Find("vortex(Clone)") == null);
		var bursts = Host.Scene().FindAll(go => go.name == "explosion(Clone)");
		Assert.Equal(10, bursts.Count);
		Assert.Equal(4.5f, bursts[0].transform.localScale.x, 3);

		// Most pinches: the second finger lands a frame after the first.
		Touch first = new Touch { position = Camera.main.WorldToScreenPoint(new Vector3(-2, 5, 0)), phase = TouchPhase.Began };
		// The second touch needs fingerId 1 so it is told apart from the first, which keeps the
		// default id.
		Touch second = new Touch { position = Camera.main.WorldToScreenPoint(new Vector3(2, 5, 0)), phase = TouchPhase.Began, fingerId = 1 };
		Host.SetInput(new[] { first });
		Host.Frame(Program.frame);
		// Touch is a struct, so after changing a phase or position the touches must be passed to
		// SetInput again before the next frame.
		first.phase = TouchPhase.Stationary;
		Host.SetInput(new[] { first, second });
		Host.Frame(Program.frame);
		second.phase = TouchPhase.Moved;
		second.position = Camera.main.WorldToScreenPoint(new Vector3(6, 5, 0));
		Host.SetInput(new[] { first, second });
		// In the third frame the second finger moves from x 2 to x 6, and the test then expects a
		// vortex with x scale 3.
		Host.Frame(Program.frame);
		Assert.Equal(3f, GameObject.Find("vortex(Clone)").transform.localScale.x, 3);
	}

	[Fact]
	public void The_line_grows_from_origin_to_distanation() {
		Fresh.Game();
		LineRenderer line = Find<LineRenderer>("line");
		// The line's end point starts somewhere between x -5 and 4 and moves right frame by frame,
		// reaching (5, 5) within two seconds while the start stays at (-5, 5, 0).
		float x = line.GetPosition(1).x;
		Assert.InRange(x, -5f, 4f);
		Do("wait 0.02");
		Assert.True(line.GetPosition(1).x > x);
		Do("wait 2");
		Assert.Equal(new Vector3(-5, 5, 0), line.GetPosition(0));
		Assert.Equal(5, line.GetPosition(1).x, 3);
		Assert.Equal(5, line.GetPosition(1).y, 3);
	}
}

public class BallChooserTests {
	static int Choosers() {
		// Counts every object with a Ball_choose component, so while the carousel slides both the
		// old and the incoming chooser are included.
		return Host.Scene().FindAll(go => go.GetComponent<Ball_choose>() != null).Count;
	}

	[Fact]
	public void The_carousel_slides_and_a_locked_ball_only_sounds() {
		Fresh.Game();
		Do("tap balls");
		Do("tap next");
		Assert.Equal(1, Ball_choose.ball_n);
		Assert.Equal(2, Choosers());
		// Both arrow colliders stay disabled until the slide finishes, so a second tap can't start
		// a slide midway.
		Assert.False(Find<BoxCollider>("next").enabled || Find<BoxCollider>("prev").enabled);
		Do("wait 1");
		Assert.Equal(1, Choosers());
		Assert.Equal(new Vector3(0, -11, 0), GameObject.Find("skin").transform.position);
		Assert.Equal("ball1", Find<SpriteRenderer>("skin").sprite.name);
		Assert.True(Find<SpriteRenderer>("lock").enabled);
		Assert.True(Find<BoxCollider>("next").enabled && Find<BoxCollider>("prev").enabled);
		// Ball 1 is still locked, so the tap plays a sound and the chooser screen stays loaded.
		Do("tap skin");
		Assert.True(Find<AudioSource>("CURRENT(Clone)").isPlaying);
		Assert.Equal("ball_choose_screen", Application.loadedLevelName);
		global::Game.balls_opened[1] = true;
		// Opening the ball takes effect on the next frame, when the lock sprite is hidden.
		Do("wait 0.02");
		Assert.False(Find<SpriteRenderer>("lock").enabled);
	}

	[Fact]
	public void The_carousel_index_stays_within_0_to_30() {
		Fresh.Game();
		Do("tap balls");
		// At index 0, prev leaves the index unchanged and starts no slide; at 30, next does the
		// same.
		Do("tap prev");
		Assert.Equal(0, Ball_choose.ball_n);
		Assert.Equal(1, Choosers());
		Ball_choose.ball_n = 30;
		Do("tap next");
		Assert.Equal(30, Ball_choose.ball_n);
		Assert.Equal(1, Choosers());
	}

	[Fact]
	public void The_chosen_ball_is_the_skin_in_the_game() {
		Fresh.Game();
		Do("tap balls");
		Do("tap next");
		Do("wait 1");
		global::Game.balls_opened[1] = true;
		Do("tap skin");
		Assert.Equal("ghetto_new", Application.loadedLevelName);
		// current_ball is zeroed before the restart, yet the ball is still expected to show the
		// ball1 sprite.
		global::Game.current_ball = 0;
		Program.Start("ghetto_new");
		Do("tap play");
		Assert.Equal("ball1", Find<SpriteRenderer>("ball").sprite.name);
	}
}

public class RiverTests {
	static GameObject Front() {
		// The front item is the Food or Trash object standing exactly at x 5.
		return Host.Scene().Find(go => (go.name == "Food" || go.name == "Trash") && go.transform.position.x == 5);
	}

	[Fact]
	public void Hunger_rises_food_feeds_and_accepted_trash_ends_the_river() {
		Scene("option");
		River river = Find<River>("River");
		float hunger = river.hunger;
		Do("wait 1");
		Assert.InRange(river.hunger, hunger + 10, hunger + 11);
		// The hunger bar width is 4.8 * 0.33 * hunger, e.g. 10 hunger gives 15.84.
		Assert.Equal(4.8f * 0.33f * river.hunger, river.hunger_bar.pixelInset.width, 2);
		// Downward swipes discard trash without scoring; an upward swipe on food scores a point
		// and cuts hunger by more than 25.
		while (Front().name == "Trash")
			Do("drag 0 0 0 -5");
		Assert.Equal("0", Find<TextMesh>("points").text);
		hunger = river.hunger;
		Do("drag 0 0 0 5");
		Assert.Equal("1", Find<TextMesh>("points").text);
		Assert.True(river.hunger < hunger - 25);
		while (Front().name == "Food")
			Do("drag 0 0 0 5");
		// Accepting trash ends the run: WASTED is shown, the options come back and no items
		// remain.
		Do("drag 0 0 0 5");
		Assert.Equal("WASTED", Find<TextMesh>("finished").text);
		Assert.True(GameObject.Find("Options") != null && GameObject.Find("River") == null);
		Assert.Null(Front());
		Do("tap start");
		Do("tap River");
		Assert.Equal("", Find<TextMesh>("finished").text);
		Assert.NotNull(Front());
	}

	[Fact]
	public void River_rules_speed_cap_levels_short_swipes_keys_three_trash_at_most_and_hunger_over_max() {
		Scene("option");
		River river = Find<River>("River");
		river.lvl = 1;
		float hunger = river.hunger;
		Do("wait 1");
		Assert.InRange(river.hunger, hunger + 10, hunger + 11);
		River.max_speed = 20;
		hunger = river.hunger;
		Do("wait 1");
		// With max_speed raised to 20, hunger rises by 12 to 13.2 per second instead of 10 to 11.
		Assert.InRange(river.hunger, hunger + 12, hunger + 13.2f);

		GameObject front = Front();
		// A swipe of only 2 units in either direction leaves the front item in place.
		Do("drag 0 0 0 2");
		Do("drag 0 0 0 -2");
		Assert.True(front == Front());

		River.points_lvl = 2;
		River.start_speed = River.max_speed = 0;
		string queue = "";
		int scored = 0;
		for (int i = 0; i < 150; i++) {
			bool food = Front().name == "Food";
			queue += food ? "F" : "T";
			if (!food || i < 3)
				scored++;
			// right accepts and left discards; trash always scores when discarded, and food scores
			// only when accepted, here only for the first three items.
			Do(food && i < 3 ? "right" : "left");
		}
		Assert.Contains("T", queue);
		Assert.DoesNotContain("TTTT", queue);
		Assert.Equal(scored.ToString(), Find<TextMesh>("points").text);
		// With points_lvl 2 the level is points / 2, e.g. 9 points gives level 4.
		Assert.Equal(scored / 2, river.lvl);
		Assert.Equal("Lvl: " + scored / 2, Find<TextMesh>("lvl").text);

		River.start_speed = River.max_speed = 10;
		river.hunger = 99.9f;
		Do("wait 0.1");
		Assert.Equal("WASTED", Find<TextMesh>("finished").text);
	}

	[Fact]
	public void Options_change_the_settings_and_the_river_restarts_with_them() {
		Scene("option");
		// Hunger of 200 ends the run, which brings the option screen up.
		Find<River>("River").hunger = 200;
		Do("wait 0.02");
		Do("tap start_speed+1");
		Do("tap food_add-10");
		Do("tap max_hunger+10");
		Do("tap speed_up");
		for (int i = 0; i < 3; i++)
			Do("tap points_lvl-10");
		// After three taps of points_lvl-10, the test expects points_lvl to be 10.
		Assert.Equal(new[] { 12, 20, 110, 10 }, new[] { River.start_speed, River.food_add, River.max_hunger, River.points_lvl });
		Assert.Equal("12 20 110", Find<TextMesh>("start_speed").text + " " + Find<TextMesh>("food_add").text + " " + Find<TextMesh>("max_hunger").text);
		Do("tap start");
		Assert.True(GameObject.Find("Options") == null && GameObject.Find("River") != null);
		Do("tap River");
		Assert.Equal(12, River.start_speed);
		Assert.InRange(Find<River>("River").hunger, 30, 31);
	}
}
