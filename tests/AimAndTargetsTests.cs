using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static InProcess;

// Aim and launch, steering in flight, and targets and pick-ups through the example's
// player in level 1, and the rules they rest on, through the game's scripts in this process.
public class AimAndTargetsTests : IDisposable
{
	// Play, the centre door, the end of the fly-through and level 1's eight tips; with gyro the ring's
	// gyro option is flipped on first.
	static string[] Level1(bool gyro = false)
	{
		string[] options = gyro ? new[] { "tap 100 200", "wait 0.5" } : new string[0];
		return new[] { "tap 270 200", "wait 1.5" }.Concat(options).Concat(new[] { "tap 400 260", "wait 1", "tap 400 240", "wait 1" })
			.Concat(Enumerable.Repeat(new[] { "tap 150 400", "wait 0.6" }, 8).SelectMany(t => t)).ToArray();
	}

	// Press on the hedgehog, turn the aim 18 degrees left (-1) or right (1) (the first move only grabs
	// it), pull down to the limit (speed 50) and release on it.
	static string[] Shot(int aim = 0, bool pull = false)
	{
		int x = 400, y = 250;
		return new[] { "move 400 250", "press 400 250" }
			.Concat(Enumerable.Range(0, aim == 0 ? 0 : 11).Select(i => "move " + (x += 10 * aim) + " 250"))
			.Concat(Enumerable.Range(0, pull ? 15 : 0).Select(i => "move " + x + " " + (y += 10)))
			.Concat(new[] { "release" }).ToArray();
	}

	static string[] Screens(params object[] lines)
	{
		string o = Player.Run(lines);
		Assert.DoesNotContain("error", o);
		return Player.Shots(o);
	}

	// The HUD: item counts at the left (apple, rose, hedgehogs, heavy), balloons left, score.
	const string Apple = "label 0,-32 96x96: x", Rose = "label 0,64 96x96: x", Lives = "label 0,160 96x96: x",
		Heavy = "label 0,256 96x96: x", Balloons = "label 693,64 96x96: x";
	static int Count(string screen, string label) { return int.Parse(Regex.Match(screen, Regex.Escape(label) + "(\\d+)").Groups[1].Value); }
	static int Score(string screen) { return Count(screen, "label 277,32 191x79: "); }

	[Fact]
	public void The_pull_sets_the_speed_the_drag_the_aim_a_launch_spends_a_life_and_a_rose_shows_the_ball()
	{
		string[] s = Screens(Level1(), "move trajBall(Clone)", Shot(-1), "wait 0.3", "screen", "wait 10", "screen",
			"tap 48 112", "wait 0.3", "move trajBall(Clone)", "screen", Shot(1, true), "wait 0.9", "move pieces(Clone)", "wait 9", "screen");
		// No ball before a rose is in use.
		Assert.Contains("no object trajBall(Clone)", s[0]);
		Assert.Contains("sound: launch", s[0]);
		Assert.Equal(2, Count(s[1], Lives));
		// Aimed left, the shot takes the rose (the present may add more) and the extra hedgehog there.
		int roses = Count(s[2], Rose);
		Assert.InRange(roses, 1, 4);
		Assert.Equal(3, Count(s[2], Lives));
		// The rose in use: spent from the count, the trajectory ball is there.
		Assert.Equal(roses - 1, Count(s[3], Rose));
		Assert.DoesNotContain("no object", string.Concat(s.Skip(1)));
		// Pulled to the limit, straight: the shot flies over the balloons and breaks the box above them.
		Assert.Equal(3, Count(s[4], Balloons));
		Assert.Equal(2, Count(s[4], Lives));
	}

	[Fact]
	public void Tilt_and_a_sideways_drag_turn_the_flight_and_the_speed_pipe_shoots_it_out_its_exit()
	{
		string[] drag = Enumerable.Range(1, 10).Select(i => "move " + (400 + 20 * i) + " 150").ToArray();
		string[] s = Screens(Level1(gyro: true), Shot(), "wait 0.3", "tilt 0 0.1 0", "wait 10", "screen",
			Shot(), "wait 0.3", "press 400 150", drag, "release", "wait 10", "screen", Shot(1, true), "wait 2", "screen");
		// Tilted left after the first balloon: the apple on the left side is taken (the present may add
		// more).
		Assert.Equal(2, Count(s[1], Balloons));
		Assert.InRange(Count(s[1], Apple), 1, 4);
		// Dragged right: past the second and the third balloon.
		Assert.Equal(2, Count(s[2], Balloons));
		// Pulled and aimed right into the pipe: its exit sends the hedgehog onto the second balloon.
		Assert.Contains("sound: baloonpop", s[2]);
		Assert.Equal(1, Count(s[3], Balloons));
	}

	[Fact]
	public void Pick_ups_add_to_their_counts_the_trampoline_bounces_and_apple_doubled_balloons_pop()
	{
		string[] s = Screens(Level1(), "move stars(Clone)", Shot(-1), "wait 2.45", "move stars(Clone)", "wait 7.5", "screen", "prefs",
			"tap 48 20", "wait 0.5", Shot(1), "wait 0.7", "screen", "wait 0.5", "screen", "wait 1.2", "screen");
		// The stars of the trampoline's bounce show (missing only before the shot).
		Assert.Single(Regex.Matches(s[0], "no object stars"));
		Assert.Contains("sound: heavy", s[0]);
		// Rose, apple and extra hedgehog picked; the present adds 1 to 3 of one item.
		Assert.Equal(3, Count(s[1], Lives));
		Assert.InRange(Count(s[1], Apple) + Count(s[1], Rose) + Count(s[1], Heavy), 3, 5);
		// The diamond: 3 money, saved with the level's slot taken.
		Assert.Contains("pref: money = 3\n", s[1]);
		Assert.Contains("pref: diamonds = 0,1,", s[1]);
		// With the apple in use the balloons' 100, 500 and 1000 count twice; the count drops each pop.
		Assert.Equal(0, Count(s[2], Apple));
		Assert.Equal(2, Count(s[2], Balloons));
		Assert.InRange(Score(s[2]) - Score(s[1]), 200, 260);
		Assert.Equal(1, Count(s[3], Balloons));
		Assert.InRange(Score(s[3]) - Score(s[2]), 1000, 1060);
		Assert.DoesNotContain(Balloons, s[4]);
		Assert.InRange(Score(s[4]) - Score(s[3]), 2000, 2060);
	}

	// ---- in this process ----

	static void Move(float x, float y)
	{
		Input.pointer = new Vector2(x, Screen.height - y);
		Engine.Frame();
	}

	// A level after its fly-through, with the tutorial done.
	static void Level(int scene, params (string key, int value)[] prefs)
	{
		pause.paused = false;
		optionMenu.gyro = 0;
		GUI_elementi.lives = 3;
		shop.moneySN = 0;
		InProcess.Load(scene, new[] { ("achi", (object)Lists), ("diamonds", Lists), ("ravens", Lists), ("page", 99) }.Concat(prefs.Select(p => (p.key, (object)p.value))).ToArray());
		Frames(0.2f);
		// The fly-through ends on a release; the sling counts a press as its own from the next one.
		Tap(400, 240);
		Tap(150, 400);
		Frames(1);
	}

	// Press on the hedgehog, drag down (10 px steps) and up (30 px steps); the pointer ends there.
	static void Pull(int down, int up = 0, int aim = 0)
	{
		float x = 400, y = 250;
		Move(x, y);
		Input.pointerHeld = true;
		Engine.Frame();
		for (int i = 0; i < aim; i++) Move(x -= 10, y);
		for (int i = 0; i < down; i++) Move(x, y += 10);
		for (int i = 0; i < up; i++) Move(x, y -= 30);
	}

	static void Release()
	{
		Input.pointerHeld = false;
		Engine.Frame();
	}

	public void Dispose()
	{
		Clear();
	}

	[Theory]
	[InlineData(5, 0, 32)]
	[InlineData(20, 0, 50)]
	[InlineData(15, 13, 30)]
	[InlineData(0, 5, 30)]
	public void Pull_adds_half_a_unit_per_step_from_30_the_back_limit_makes_it_50_and_the_front_limit_30(int down, int up, float speks)
	{
		Level(2);
		Pull(down, up);
		Assert.Equal(speks, gumija_control2.speks);
	}

	[Theory]
	[InlineData(false, 42, 0, 42, 2, 2, 0)]
	[InlineData(true, 50, 2, 40, 3, 1, 1)]
	[InlineData(true, 40, 0, 32, 3, 1, 0)]
	public void Launch_flies_at_the_pulled_speed_heavy_at_80_percent_and_spends_a_life_or_a_heavy_hedgehog_and_the_rose(
		bool heavy, float speks, int savedHeavy, float speed, int lives, int heavyLives, int savedHeavyAfter)
	{
		Level(2, ("item_heavy", 2), ("tmp_item_heavy", savedHeavy));
		if (heavy) Tap(48, 304);
		rose_collision.rosecount = 1;
		gumija_control2.speks = speks;
		Move(400, 250);
		Tap(400, 250);
		// Forward at the speed and a tenth of it to the left.
		Assert.Equal(speed * Mathf.Sqrt(1.01f), GameObject.Find("ezis(Clone)").rigidbody.velocity.magnitude, 2);
		Assert.Equal(lives, GUI_elementi.lives);
		Assert.Equal(heavyLives, GUI_elementi.heavyLives);
		Assert.Equal(savedHeavyAfter, PlayerPrefs.GetInt("tmp_item_heavy"));
		Assert.Equal(0, rose_collision.rosecount);
	}

	[Theory]
	[InlineData(1, 0, 0, 100)]
	[InlineData(2, 0, 0, 500)]
	[InlineData(3, 0, 0, 1000)]
	[InlineData(1, 3, 0, 500)]
	[InlineData(1, 1, 0, 1000)]
	[InlineData(3, 2, 0, 50)]
	[InlineData(2, 0, 1, 50)]
	public void Popup_is_worth_100_500_1000_by_the_balloons_of_the_shot_or_the_tool_and_50_for_a_bounce_or_heavy_box(
		int balloons, int tool, int bounce, int value)
	{
		score_system.balooncount = balloons;
		ezis_collision.hit_tool = tool;
		batuts.batuts_hit = bounce;
		new GameObject("score").AddComponent<MeshRenderer>().gameObject.AddComponent<score_instance>();
		Assert.Equal(value, score_system.texture);
	}

	[Theory]
	[InlineData(15, false, false, 100)]
	[InlineData(25, false, true, 100)]
	[InlineData(15, true, true, 50)]
	public void Box_breaks_into_pieces_above_speed_20_or_under_the_heavy_hedgehog_whose_popup_is_50(float speed, bool heavy, bool breaks, int value)
	{
		new GameObject("items");
		GameObject box = new GameObject("kaste");
		box.AddComponent<BoxCollider>().size = new Vector3(3, 3, 3);
		box.AddComponent<kaste_pieces>().pieces = Engine.Prefab(new GameObject("pieces")).transform;
		Engine.Frame();
		gumija_control2.hHog = heavy ? 1 : 0;
		ezis_collision.startcolisions = 1;
		bomb_collision.lost = 0;
		score_system.texture = 100;
		GameObject hedgehog = new GameObject("ezis(Clone)");
		hedgehog.AddComponent<SphereCollider>();
		Rigidbody body = hedgehog.AddComponent<Rigidbody>();
		body.useGravity = false;
		body.velocity = new Vector3(0, 0, speed);
		Frames(0.2f);
		Assert.Equal(breaks, GameObject.Find("kaste") == null);
		Assert.Equal(breaks, GameObject.Find("pieces(Clone)") != null);
		Assert.Equal(value, score_system.texture);
		// A box the hedgehog breaks is not counted as a balloon of the shot.
		Assert.Equal(breaks ? 0 : 1, score_system.balooncount);
		gumija_control2.hHog = 0;
	}

	// A shot that ends on a static object, off the ground, gives the drag steering back with the hedgehog.
	[Fact]
	public void A_shot_ended_off_the_ground_turns_the_drag_steering_off()
	{
		Level(2);
		Pull(15, 0, 18);
		Release();
		Frames(0.6f);
		GameObject wall = new GameObject("wall") { tag = "static" };
		wall.transform.position = GameObject.Find("ezis(Clone)").transform.position;
		wall.AddComponent<BoxCollider>().size = new Vector3(6, 6, 6);
		Frames(4.5f);
		Assert.Equal(0, gumija_control2.inair);
		Assert.False(((Behaviour)GameObject.Find("gumija41").GetComponent(typeof(air_control))).enabled);
	}

	[Theory]
	[InlineData(2, true)]
	[InlineData(3, false)]
	public void Clown_dodges_a_full_pull_until_three_bottles_are_taken_then_pops(int bottles, bool dodges)
	{
		Level(3);
		getBolb.bolbCount = bottles;
		Pull(15);
		Release();
		Frames(1.5f);
		Assert.Equal(dodges, GameObject.Find("Clown") != null);
		Assert.Equal(dodges ? 1 : 0, score_system.clownsLeft);
		Assert.Equal(dodges ? 1 : 0, achi11.lost);
	}

	[Theory]
	[InlineData(true, 11, 22)]
	[InlineData(true, 10, 10)]
	[InlineData(false, 100, 100)]
	public void Apple_in_use_doubles_each_frame_gain_above_10(bool apple, int gain, int added)
	{
		GameObject x2 = new GameObject("x2_score");
		x2.AddComponent<MeshRenderer>();
		x2.AddComponent<AudioSource>();
		x2.AddComponent<x2_colision>();
		score_system.totalScore = 1000;
		Engine.Frame();
		x2_colision.x2enabled = apple ? 1 : 0;
		score_system.totalScore += gain;
		Engine.Frame();
		Assert.Equal(1000 + added, score_system.totalScore);
		x2_colision.x2enabled = 0;
	}

	[Fact]
	public void Diamond_gives_3_money_once_per_level_and_the_taken_slot_is_saved()
	{
		Level(2);
		Pull(0, 0, 11);
		Release();
		Frames(2);
		Assert.Equal(3, PlayerPrefs.GetInt("money"));
		Assert.StartsWith("0,1,", PlayerPrefs.GetString("diamonds"));
		Engine.LoadNow(2);
		Frames(0.1f);
		Assert.Null(GameObject.Find("diamond"));
		Assert.Equal(3, PlayerPrefs.GetInt("money"));
	}
}
