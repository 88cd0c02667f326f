using UnityEngine;
using Xunit;
using static Fresh;

public class GameTests {
	static GameObject Ball { get { return GameObject.Find("ball"); } }

	[Fact]
	public void A_touch_reaches_a_button_through_TouchLogic_and_a_switched_off_collider_blocks_it() {
		Fresh.Game();
		Do("tap sound");
		Assert.False(global::Game.sound);
		Find<BoxCollider>("sound").enabled = false;
		Do("tap sound");
		Assert.False(global::Game.sound);
	}

	[Fact]
	public void Play_hides_the_menu_and_starts_a_score_game() {
		Fresh.Game();
		global::Game.mode = global::Game.Modes.MENU;
		Jumper.points = 7;
		Do("tap play");
		Assert.False(GameObject.Find("menu") != null);
		Assert.True(GameObject.Find("lives") != null);
		Assert.Equal(5, Jumper.live);
		Assert.Equal(0, Jumper.points);
		Assert.Equal(global::Game.Modes.SCORE, global::Game.mode);
	}

	[Fact]
	public void A_drag_jumps_and_a_touch_in_the_air_slows_time_and_throws() {
		Playing();
		Assert.Equal(Jumper.States.drawing, Jumper.state);
		Do("down 0 0");
		Do("move -18 0");
		LineRenderer aim = Find<LineRenderer>("jumper");
		Assert.Equal(-15, aim.GetPosition(1).x, 3);
		Assert.True(Find<SpriteRenderer>("circle").enabled);
		Do("up -18 0");
		Assert.Equal(Jumper.States.jumping, Jumper.state);
		Assert.Equal(15 * 70 * 0.02f, GameObject.Find("black(Clone)").rigidbody2D.velocity.magnitude, 3);

		Do("down 0 0");
		Assert.Equal(0.25f, Time.timeScale);
		Assert.Equal(0.5f, Find<AudioSource>("Main Camera").pitch);
		Do("move 3 5");
		Assert.NotEqual(-100, GameObject.Find("dot9").transform.position.y);
		Do("up 3 5");
		Assert.Equal(Jumper.States.falling, Jumper.state);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0.02f, Time.fixedDeltaTime, 5);
		Assert.Equal(4, Jumper.live);
		Assert.Equal(1, global::Game.throws);
		Assert.Null(Ball.transform.parent);
		Assert.False(Find<HingeJoint2D>("left_forearm").enabled);
		Assert.Equal(-100, GameObject.Find("dot9").transform.position.y);
		float x = Ball.rigidbody2D.velocity.x;
		Do("wait 0.5");
		Assert.True(Ball.rigidbody2D.velocity.x > x);
		Do("wait 0.6");
		Assert.Equal(Jumper.States.waiting, Jumper.state);
		Jumper.points = 30;
		Do("tap jumper");
		Assert.Equal(Jumper.States.drawing, Jumper.state);
		Assert.False(Find<SpriteRenderer>("life4").enabled);
	}

	[Fact]
	public void The_ball_through_the_hoop_scores_once() {
		Playing();
		Do("hit ball basket 5");
		Do("hoop");
		Do("trigger Down_trigger");
		Assert.Equal(new[] { 1, 1, 6, 0 }, new[] { Jumper.points, Jumper.combo, Jumper.live, Jumper.clean });
		Assert.Equal(new[] { 1, 1, 1 }, new[] { global::Game.hits, global::Game.total_hits, global::Game.total_points });
		Assert.True(Find<AudioSource>("basket").isPlaying);
	}

	[Fact]
	public void A_clean_shot_doubles_down_first_never_scores_other_modes_raise_combo() {
		Playing();
		Do("hoop");
		Assert.Equal(new[] { 2, 1, 7, 1, 1 }, new[] { Jumper.points, Jumper.combo, Jumper.live, Jumper.clean, global::Game.total_clean });

		Playing();
		global::Game.sound = false;
		Do("trigger Down_trigger");
		Do("hoop");
		Assert.Equal(0, Jumper.points);
		Assert.False(Find<AudioSource>("basket").isPlaying);

		Playing();
		global::Game.mode = global::Game.Modes.COMBO;
		Do("hoop");
		Assert.Equal(0, Jumper.points);
		Assert.Equal(2, Jumper.combo);
	}

	[Fact]
	public void The_hud_shows_points_combo_bests_and_the_ball_light() {
		Fresh.Game();
		Jumper.points = 123;
		Jumper.combo = 27;
		global::Game.max_points = 105;
		global::Game.max_combo = 40;
		Do("wait 0.02");
		string[] shown = { "ones", "tens", "hunds", "fs_ones", "combo_ones", "combo_tens", "max_tens", "max_combo_tens" };
		Assert.Equal(new[] { "3", "2", "1", "3", "7", "2", "0", "4" }, System.Array.ConvertAll(shown, n => Find<SpriteRenderer>(n).sprite.name));
		Assert.True(Find<SpriteRenderer>("hunds").enabled);
		Assert.Equal(0.35f, GameObject.Find("final").transform.localPosition.x);
		Assert.False(Find<SpriteRenderer>("max_combo_hunds").enabled);
		Do("tap play");
		Jumper.points = 99;
		Jumper.combo = 105;
		Ball.transform.position = new Vector3(4, 7, 0);
		Do("wait 0.02");
		Assert.False(Find<SpriteRenderer>("hunds").enabled);
		Assert.Equal("05", Find<SpriteRenderer>("combo_tens").sprite.name + Find<SpriteRenderer>("combo_ones").sprite.name);
		Assert.Equal(Ball.transform.position, GameObject.Find("ball_light").transform.position);
	}

	[Fact]
	public void A_best_is_kept_reported_and_saved_when_a_streak_ends() {
		Playing();
		Throw();
		Do("hoop");
		Do("tap jumper");
		Throw();
		Do("hoop");
		Do("tap jumper");
		Assert.Equal(0, global::Game.max_points);
		Assert.Equal(1, Find<Animator>("combo").GetInteger("combo"));
		Throw();
		Do("tap jumper");
		Assert.Equal(4, global::Game.max_points);
		Assert.Equal(2, global::Game.max_combo);
		Assert.Equal(2, Find<Animator>("combo").GetInteger("combo"));
		Social.ShowLeaderboardUI();
		Assert.True(Logged("YOUR_LEADERBOARD_ID_POINTS 4, YOUR_LEADERBOARD_ID_COMBO 2"));
		global::Game.max_points = 0;
		SaveLoad.Load();
		Assert.Equal(4, global::Game.max_points);
	}

	[Fact]
	public void The_clean_and_points_achievements_come_at_10_clean_and_50_points() {
		Playing();
		global::Game.max_clean = 10;
		global::Game.max_points = 50;
		Throw();
		Do("tap jumper");
		Social.ShowAchievementsUI();
		Assert.True(Logged("YOUR_ACHIEVEMENT_ID_CLEAN 100, YOUR_ACHIEVEMENT_ID_POINTS 100"));
	}

	static void LastThrow() {
		Jumper.live = 0;
		Throw();
		Do("tap jumper");
	}

	[Fact]
	public void Game_over_returns_the_menu_and_shows_the_ad_every_other_time() {
		Playing();
		global::Game.hits = 1;
		global::Game.throws = 1;
		LastThrow();
		Assert.True(GameObject.Find("menu") != null);
		Assert.Equal(global::Game.Modes.MENU, global::Game.mode);
		Assert.Equal(Jumper.States.waiting, Jumper.state);
		Assert.Equal(0, global::Game.throws + global::Game.hits);
		Assert.True(global::Game.balls_opened[15]);
		Assert.True(Logged("Interstitial YOUR_INTERSTITIAL_AD_UNIT_ID shown"));
		Assert.False(Logged("Giftiz"));

		Host.log.Clear();
		Do("tap play");
		Jumper.max_points = 6;
		LastThrow();
		Assert.False(Logged("Interstitial"));
		Assert.True(Logged("Giftiz: mission complete"));
		Assert.False(global::Game.balls_opened[14]);
		Do("tap play");
		LastThrow();
		Assert.True(Logged("Interstitial YOUR_INTERSTITIAL_AD_UNIT_ID shown"));
	}

	[Fact]
	public void Not_half_the_hits_keeps_ball_15_locked() {
		Playing();
		LastThrow();
		Assert.Equal(global::Game.Modes.MENU, global::Game.mode);
		Assert.False(global::Game.balls_opened[15]);
	}

	[Fact]
	public void Home_ends_the_game_at_once() {
		Playing();
		Do("tap house");
		Assert.True(GameObject.Find("menu") != null);
		Assert.Equal(global::Game.Modes.MENU, global::Game.mode);
		Assert.Equal(-1, Jumper.live);
		Assert.Equal(Jumper.States.waiting, Jumper.state);
	}

	[Fact]
	public void Hits_sound_the_head_unlocks_ball_13_and_the_basket_shakes() {
		Playing();
		Do("hit ball border 5");
		Assert.True(Find<AudioSource>("ball").isPlaying);
		Do("hit ball head 5");
		Assert.True(global::Game.balls_opened[13]);
		Social.ShowAchievementsUI();
		Assert.True(Logged("YOUR_ACHIEVEMENT_ID_HEAD_HIT 100"));
		Do("hit black(Clone) border 5");
		Assert.True(Find<AudioSource>("black(Clone)").isPlaying);
		Do("hit ball basket 5");
		Assert.True(Find<Animator>("basket").GetBool("hit"));
		Do("wait 0.06");
		Assert.False(Find<Animator>("basket").GetBool("hit"));
	}

	[Fact]
	public void Hit_sounds_keep_their_gaps_and_slow_hits_or_sound_off_are_silent() {
		Playing();
		AudioSource ball = Find<AudioSource>("ball"), player = Find<AudioSource>("black(Clone)");
		Do("hit ball border 5");
		ball.Stop();
		Do("hit ball border 5");
		Assert.False(ball.isPlaying);
		Do("wait 0.5");
		Do("hit ball border 2");
		Assert.False(ball.isPlaying);
		Do("hit ball border 5");
		Assert.True(ball.isPlaying);

		Do("hit ball head 5");
		Assert.False(player.isPlaying);
		Jumper.state = Jumper.States.waiting;
		Do("hit ball head 5");
		Assert.True(player.isPlaying);
		player.Stop();
		Do("wait 1.5");
		Do("hit ball head 5");
		Assert.False(player.isPlaying);

		global::Game.sound = false;
		ball.Stop();
		Do("wait 2");
		Do("hit ball border 5");
		Do("hit ball head 5");
		Assert.False(ball.isPlaying || player.isPlaying);
	}

	[Fact]
	public void Sound_and_music_toggles() {
		Fresh.Game();
		Do("tap sound");
		Assert.False(Find<SpriteRenderer>("sound_on").enabled);
		Assert.True(Find<SpriteRenderer>("sound_off").enabled);
		Do("tap music");
		Assert.False(global::Game.music);
		Assert.True(Find<AudioSource>("Main Camera").mute);
		Assert.True(Find<SpriteRenderer>("music_off").enabled);
		Do("tap music");
		Assert.False(Find<AudioSource>("Main Camera").mute);
	}

	[Fact]
	public void Help_shows_on_the_first_launch_and_on_its_button() {
		Scene("ghetto_new");
		Assert.True(GameObject.Find("help1") != null);
		Do("tap help");
		Assert.True(GameObject.Find("help2") != null && GameObject.Find("help1") == null);
		Do("tap help");
		Assert.True(GameObject.Find("help") == null);
		Do("tap help_btn");
		Assert.True(GameObject.Find("help1") != null);
	}

	[Fact]
	public void The_board_buttons_open_the_platforms_boards() {
		Fresh.Game();
		Do("tap leaderboard");
		Assert.True(Logged("PlayGamesPlatform leaderboards"));
		Do("tap achievements");
		Assert.True(Logged("PlayGamesPlatform achievements"));
	}

	[Fact]
	public void Sign_in_once_a_session_and_the_ads_at_start() {
		Scene("ghetto_new");
		Assert.True(Logged("PlayGamesPlatform: local user signed in"));
		Assert.True(Logged("Banner YOUR_BANNER_AD_UNIT_ID shown at Top"));
		GoogleConection.ShowInterstitial();
		Assert.True(Logged("Interstitial YOUR_INTERSTITIAL_AD_UNIT_ID shown"));
		Host.log.Clear();
		Program.Start("ghetto_new");
		Assert.False(Logged("signed in"));
		Assert.True(Logged("Banner"));
	}

	[Fact]
	public void The_scene_buttons() {
		Fresh.Game();
		Do("tap balls");
		Assert.Equal("ball_choose_screen", Application.loadedLevelName);
		Assert.True(System.IO.File.Exists(Application.persistentDataPath + "/savedGames_v1.gd"));
		Do("tap back");
		Assert.Equal("ghetto_new", Application.loadedLevelName);
		Do("tap autumn");
		Assert.Equal("ghetto_autumn", Application.loadedLevelName);
		Assert.Equal(2, global::Game.current_map);
		Do("tap options");
		Assert.Equal("option", Application.loadedLevelName);
		Do("escape");
		Assert.Equal("option", Application.loadedLevelName);
		Program.Start("ghetto_new");
		Do("escape");
		Assert.Equal("main_menu", Application.loadedLevelName);
	}
}
