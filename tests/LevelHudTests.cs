/*
 * Checks the level HUD, round result, cameras, pause menu and scenery in two ways. The first tests
 * send command scripts to the console player through Run and match what it prints: screen dumps,
 * sounds, prefs and scene loads. The later tests load level scenes in this process with the local
 * Load, which resets the game's statics, then set static fields on score_system, pause or
 * rose_collision directly and step frames. Dispose clears the scene's roots and unpauses after
 * each test, because statics and objects would otherwise carry into the next one.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static InProcess;
using static Player;

// The round result, level HUD, cameras, pause menu and scenery through the example's
// player, and the rules they rest on through the example's level scenes in this process.
public class LevelHudTests : IDisposable
{
	/// <summary>
	/// Launch taps the sling point with no drag, which fires the shot that clears level 1 (see the
	/// won run below).
	/// </summary>
	const string Pause = "tap 720 405", Idle = "tap 640 405", Launch = "tap 400 250";
	/// <summary>
	/// Each tap hits the centre of a pause-menu button checked in the pause test: play at 352,96
	/// 96x96 has its centre at 400,144, and home at 448,192 has its centre at 496,240.
	/// </summary>
	const string Play = "tap 400 144", Home = "tap 496 240", Restart = "tap 304 240", PauseShop = "tap 400 336";
	/// <summary>
	/// Each y lies inside an icon label that Counts reads: 112 = 64 + 48 and 304 = 256 + 48. The
	/// apple label starts at -32, so 20 still lands on it.
	/// </summary>
	const string Apple = "tap 48 20", Rose = "tap 48 112", Hedgehog = "tap 48 208", Heavy = "tap 48 304";
	/// <summary>
	/// Level is the level-number label, which only shows once the fly-through has ended.
	/// </summary>
	const string Level = "label 199,33 54x43: 01", Shop = "shopBoard";
	// Play, the centre door (its release ends the fly-through), the eight tips of level 1.
	static readonly string[] ToLevel1 = new[] { "tap 270 200", "wait 1.5", "tap 400 260", "wait 1" }
		.Concat(Times(8, "tap 150 400", "wait 0.6")).ToArray();

	// A drag on the hedgehog: n moves of dx px (10 px turn the aim by 1.8 degrees), released on it.
	// -10 x 10 is path B through the pick-ups of level 1; -10 x 15 misses everything.
	static string[] Shot(int dx, int n)
	{
		// The pointer moves onto the hedgehog before the press so the press lands on it. Shot(-10,
		// 3) gives move 400, press 400, moves to 390, 380 and 370, then release. Ten steps of -10
		// px make 100 px, which is 18 degrees.
		return new[] { "move 400 250", "press 400 250" }.Concat(Enumerable.Range(1, n).Select(i => "move " + (400 + dx * i) + " 250"))
			.Concat(new[] { "release" }).ToArray();
	}

	// What the last run of a command printed, up to the next command.
	static string Of(string o, string command) { return After(o, command).Split(new[] { "\n> " }, StringSplitOptions.None)[0]; }

	// Counts of apples, roses, hedgehogs and heavy hedgehogs as the HUD's left column shows them.
	static string Counts(string screen)
	{
		// Each label is found by its exact top edge, and a missing one leaves an empty slot. On a
		// first start this reads "x0 x0 x3 x0": three hedgehogs and nothing else.
		return string.Join(" ", new[] { -32, 64, 160, 256 }.Select(y => Regex.Match(screen, "label 0," + y + " 96x96: (\\S+)").Groups[1].Value));
	}

	[Fact]
	public void Every_balloon_past_the_goal_wins_and_unlocks_level_2_spent_hedgehogs_lose_both_after_the_landing()
	{
		// Sixteen half-second waits, each followed by a dump, cover 8 seconds after the shot.
		string[] watch = Times(16, "wait 0.5", "screen");
		string won = Run(ToLevel1, Launch, watch, "prefs");
		// Three shots that miss, each followed by 8 s to land, use up the three hedgehogs.
		string lost = Run(ToLevel1, Shot(-10, 15), "wait 8", Shot(-10, 15), "wait 8", Shot(-10, 15), watch, "prefs");
		// For the lost run, After finds the last "release", which belongs to the third shot.
		foreach (var (o, shot, banner) in new[] { (won, Launch, "texture 200,120 400x240: win"), (lost, "release", "texture 200,120 400x240: lose") })
		{
			string last = After(o, shot);
			int fall = last.IndexOf("sound: fall"), shown = last.IndexOf(banner);
			// After's text starts with the echoed command, so 0 < fall means the fall sound was
			// printed. fall < shown means the banner came only after the landing.
			Assert.True(0 < fall && fall < shown, o);
			Assert.Contains("text hedgehogsUsed", last.Substring(shown));
		}
		Assert.DoesNotContain(": lose", won);
		Assert.DoesNotContain(": win", lost);
		// A win raises level1 from its first-start 1 to 2, and a loss leaves it at 1.
		Assert.Contains("pref: level1 = 2\n", won);
		Assert.Contains("pref: level1 = 1\n", lost);
	}

	[Fact]
	public void HUD_counts_items_switches_the_heavy_form_spends_apple_and_rose_next_ends_a_roll_and_an_empty_item_opens_the_shop()
	{
		string o = Run(ToLevel1, "screen", Shot(-10, 10), "wait 7", "tap next", "wait 0.3", "screen",
			Heavy, "wait 0.3", Launch, "wait 3", "screen", "tap next", "wait 0.3",
			Hedgehog, "wait 0.3", Rose, "wait 0.3", Apple, "wait 0.3", "screen", "prefs",
			Launch, "wait 0.5", "screen", "wait 7", "tap next", "wait 0.3", Apple, "wait 0.3", "screen");
		string[] s = Screens(o);
		// First HUD: level 01, score 0, goal 1000, lives x3.
		Assert.Contains(Level, s[0]);
		Assert.Contains("label 277,32 191x79: 0", s[0]);
		Assert.Contains("label 704,50 85x24: 1000", s[0]);
		Assert.Contains("label 693,64 96x96: x3", s[0]);
		Assert.Equal("x0 x0 x3 x0", Counts(s[0]));
		// Path B: an apple, a rose, a present (3 heavy, by the seeded random), an extra hedgehog for the
		// one spent; "next" ends its roll.
		Assert.Equal("x1 x1 x3 x3", Counts(s[1]));
		Assert.DoesNotContain("no object", o);
		// The heavy form spends a heavy hedgehog.
		Assert.Equal("x1 x1 x3 x2", Counts(s[2]));
		// The hedgehog tap switches back to the light form, and the rose and apple taps spend the
		// one picked up of each.
		Assert.Equal("x0 x0 x3 x2", Counts(s[3]));
		// These prefs are printed right after those taps, so the tmp counts match s[3].
		Assert.Contains("pref: tmp_item_apples = 0\n", o);
		Assert.Contains("pref: tmp_item_heavy = 2\n", o);
		// Back in the light form a shot spends a hedgehog.
		Assert.Equal("x0 x0 x2 x2", Counts(s[4]));
		// s[5] follows the apple tap on an empty apple count, which opens the shop there and
		// nowhere earlier.
		Assert.Contains(Shop, s[5]);
		Assert.DoesNotContain(Shop, string.Join("", s.Take(5)));
	}

	[Fact]
	public void Fly_through_ends_on_a_tap_and_the_free_camera_comes_back_to_the_sling_on_a_second_tap()
	{
		// A restart shows the fly-through again (the door's release already ended the first).
		string o = Run(ToLevel1, Pause, "wait 0.5", Restart, "wait 1.5", "screen", "tap 400 240", "wait 0.5", "screen",
			Idle, "wait 0.5", "move idling", "press 400 300", "move 350 300", "move 300 300", "release",
			"tap idling", "wait 0.5", "move idle", Launch, "wait 0.5");
		string[] s = Screens(o);
		// 1.5 s after the restart the fly-through is still running, so the level label is absent
		// until the tap ends it.
		Assert.DoesNotContain(Level, s[0]);
		Assert.Contains(Level, s[1]);
		Assert.DoesNotContain("no object", o);
		// The Launch tap fires a shot only when the sling has control again, so the launch sound
		// shows the camera came back.
		Assert.Contains("sound: launch", After(o, "move idle"));
	}

	[Fact]
	public void Pause_stops_the_game_with_its_menu_play_resumes_shop_opens_restart_resets_items_home_goes_to_the_ring()
	{
		string o = Run(ToLevel1, Shot(-10, 10), Pause, "wait 0.5", "screen", "wait 5", Play, "wait 8", "screen",
			Pause, "wait 0.5", PauseShop, "wait 0.5", "screen", "tap 559 64", "wait 1", Restart, "wait 1", "prefs",
			"tap 400 240", "wait 0.5", "screen", Pause, "wait 0.5", Home, "wait 1");
		string[] s = Screens(o);
		// The paused screen shows the menu's four buttons together with the gyro and sound option
		// buttons.
		foreach (string button in new[] { "352,96 96x96: play", "448,192 96x96: home", "352,288 96x96: shop", "256,192 96x96: refresh",
			"button 81,120 107x107: Gyro off", "button 81,227 107x107: Sound on" })
			Assert.Contains(button, s[0]);
		Assert.DoesNotContain(Level, s[0]);
		// Stopped: no pick-up while paused; after play the shot takes them.
		Assert.Equal("> wait 5", Of(o, "wait 5"));
		Assert.StartsWith("x1 x1 ", Counts(s[1]));
		Assert.Contains(Shop, s[2]);
		// After the shop tap at 559,64, the Restart reloads level 1 and zeroes the tmp item counts
		// picked up by the shot.
		Assert.Contains("scene: 2 level1", After(o, Restart));
		Assert.Contains("pref: tmp_item_apples = 0\n", After(o, Restart));
		Assert.Contains("pref: tmp_item_heavy = 0\n", After(o, Restart));
		// After the restart the HUD is back to first-start counts.
		Assert.Equal("x0 x0 x3 x0", Counts(s[3]));
		Assert.Contains("scene: 1 LevelSelection", After(o, Home));
	}

	[Fact]
	public void A_bonus_trip_keeps_the_levels_items_and_the_return_brings_them_back_into_play()
	{
		// After a restart the raven, which idles 8 s from the level's start, is still within reach of
		// a shot that pops the first balloon (aim 5.4 degrees right) and one along path C.
		string o = Run(ToLevel1, Pause, "wait 0.5", Restart, "wait 1", "tap 400 240", "wait 0.6", Shot(10, 4), "wait 3", "screen",
			"tap next", "wait 0.3", Shot(10, 8), "wait 3", Times(6, "tap 400 240", "wait 0.6"), "wait 31", "tap 400 240", "wait 1", "screen",
			Launch, "wait 3", "screen");
		string[] s = Screens(o);
		// The shot along path C into the raven loads the bonus scene, and the 31 s wait brings the
		// level back.
		Assert.Contains("scene: 114 bonus_vasara_vienkarsh", o);
		Assert.Contains("scene: 2 level1", After(o, "wait 31"));
		// One shot spent before the trip leaves x2, and the trip spends none.
		Assert.Contains("label 693,64 96x96: x2", s[0]);
		Assert.Contains("label 693,64 96x96: x2", s[1]);
		Assert.DoesNotContain("redbaloon", s[2]);
		// Exactly two pops follow the final Launch, and no redbaloon is drawn afterwards.
		Assert.Equal(2, Regex.Matches(After(o, Launch), "sound: baloonpop").Count);
		Assert.DoesNotContain("error", o);
	}

	// ---- in this process, through the example's level scenes ----

	// Loads level scene s as a first start leaves the progress lists, with these prefs, ends its
	// fly-through with a tap and waits until the sling takes shots.
	static void Load(int s, params (string key, int value)[] prefs)
	{
		// These statics outlive scene loads in this process, and InProcess.Load resets only prefs,
		// time scale and the pointer.
		GUI_elementi.lives = 3;
		pause.paused = false;
		endScreen.win = false;
		rose_collision.rosecount = rose_collision.pickedRoses = 0;
		score_system.totalScore = 0;
		// The progress lists are saved as a first start saves them, followed by the test's own int
		// prefs.
		InProcess.Load(s, new[] { ("achi", (object)Lists), ("diamonds", Lists), ("ravens", Lists) }.Concat(prefs.Select(p => (p.key, (object)p.value))).ToArray());
		Frames(0.1f);
		// The tap at 400,240 ends the fly-through, as in the scripts, and the extra second lets
		// the sling take shots.
		Tap(400, 240);
		Frames(1);
	}

	// What the GUI drew last frame, as the player prints it.
	static string Drawn()
	{
		// The invariant culture and F0 rounding give the same text as the player's dump lines,
		// e.g. "label 0,64 96x96: x1", whatever the machine's locale.
		return string.Join("\n", GUI.LastFrame.Select(d => string.Format(CultureInfo.InvariantCulture, "{0} {1:F0},{2:F0} {3:F0}x{4:F0}: {5}",
			d.kind, d.rect.x, d.rect.y, d.rect.width, d.rect.height, d.text)));
	}

	/// <summary>
	/// Returns null when the material has no main texture, as the summer row of the world test
	/// expects.
	/// </summary>
	static string TextureOf(string name) { return GameObject.Find(name).renderer.material.mainTexture?.name; }

	public void Dispose()
	{
		Clear();
		// Clear resets the time scale and pointer, but not the paused static.
		pause.paused = false;
	}

	/// <summary>
	/// The first two rows show the score must pass 1000: 1001 wins and 1000 does not. Each row
	/// after that keeps a score of 5000 and blocks the win with one leftover or the pause.
	/// </summary>
	[Theory]
	[InlineData(0, 0, 0, 1001, false, true)]
	[InlineData(0, 0, 0, 1000, false, false)]
	[InlineData(1, 0, 0, 5000, false, false)]
	[InlineData(0, 1, 0, 5000, false, false)]
	[InlineData(0, 0, 1, 5000, false, false)]
	[InlineData(0, 0, 0, 5000, true, false)]
	public void A_round_is_won_only_with_every_balloon_swat_balloon_and_clown_gone_and_the_score_past_the_goal_outside_the_pause(
		int balloons, int swat, int clowns, int score, bool paused, bool won)
	{
		Load(7);
		score_system.baloonsleft = balloons;
		score_system.swatleft = swat;
		score_system.clownsLeft = clowns;
		score_system.totalScore = score;
		pause.paused = paused;
		// Two tenths of a second give score_system frames to check the end conditions.
		Frames(0.2f);
		Assert.Equal(won, score_system.end1);
		Assert.Equal(won, endScreen.win);
	}

	/// <summary>
	/// Scene 2 with level1 at 5 leaves it at 5, because 5 is not below 2. Scene 53 with level2 at
	/// 52 raises it to 53.
	/// </summary>
	[Theory]
	[InlineData(2, "level1", 5, 5)]
	[InlineData(53, "level2", 52, 53)]
	[InlineData(84, "level3", 83, 84)]
	public void A_win_raises_its_worlds_key_by_one_while_it_is_below_the_scene(int s, string key, int before, int after)
	{
		Load(s, ("page", 17), (key, before));
		score_system.baloonsleft = score_system.swatleft = score_system.clownsLeft = 0;
		score_system.totalScore = 5000;
		Frames(0.2f);
		Assert.True(endScreen.win);
		Assert.Equal(after, PlayerPrefs.GetInt(key));
		// Only the played world's levelN key exists afterwards, so a win writes no other world's
		// key.
		Assert.Equal(new[] { key }, PlayerPrefs.Values.Keys.Where(k => Regex.IsMatch(k, "^level\\d$")));
	}

	/// <summary>
	/// At scene 7 a score of 999 still shows the goal and the leaf icon, and 1000 hides both. Scene
	/// 90 shows the present icon.
	/// </summary>
	[Theory]
	[InlineData(7, 999, "texture 693,24 107x48: leaf")]
	[InlineData(7, 1000, null)]
	[InlineData(90, 0, "texture 693,24 107x48: present")]
	public void The_goal_and_its_world_icon_show_on_the_HUD_until_the_score_reaches_it(int s, int score, string icon)
	{
		Load(s);
		score_system.totalScore = score;
		Frames(0.1f);
		string hud = Drawn();
		Assert.Equal(icon != null, hud.Contains("label 704,50 85x24: 1000"));
		if (icon != null) Assert.Contains(icon, hud);
		else Assert.DoesNotContain("693,24", hud);
	}

	/// <summary>
	/// With picked = 1 the picked-up rose is spent and the tmp count stays at 2, so the HUD shows
	/// x2. With picked = 0 a stored one is spent, taking tmp from 2 to 1.
	/// </summary>
	[Theory]
	[InlineData(64, "trajectory", 1, "x2")]
	[InlineData(64, "trajectory", 0, "x1")]
	[InlineData(-32, "apples", 0, "x1")]
	public void A_rose_or_apple_tap_spends_a_picked_up_rose_first_else_a_stored_one_with_its_tmp_count(int top, string item, int picked, string shown)
	{
		Load(7, ("item_" + item, 2), ("tmp_item_" + item, 2));
		rose_collision.pickedRoses = picked;
		// The tap lands 48 px below the icon's top edge; for the apple that is 16.
		Tap(48, top + 48);
		Frames(0.1f);
		Assert.Equal(2 - (1 - picked), PlayerPrefs.GetInt("tmp_item_" + item));
		// The stored item_ count never changes; only the tmp_ count is spent.
		Assert.Equal(2, PlayerPrefs.GetInt("item_" + item));
		Assert.Equal(0, rose_collision.pickedRoses);
		Assert.Contains("label 0," + top + " 96x96: " + shown, Drawn());
	}

	[Theory]
	[InlineData(112)]
	[InlineData(304)]
	public void An_empty_rose_or_heavy_icon_opens_the_shop_in_place_of_the_HUD(int y)
	{
		// A first start has no roses or heavy hedgehogs, so both icons are empty.
		Load(7);
		Tap(48, y);
		Frames(0.1f);
		// parent_dummy1 carries both the shop and the HUD components, and the tap swaps which one
		// is enabled.
		GameObject overlay = GameObject.Find("parent_dummy1");
		Assert.True(overlay.GetComponent<shop>().enabled);
		Assert.False(overlay.GetComponent<GUI_elementi>().enabled);
		Assert.True(pause.paused);
		Assert.Equal(0, gumija_control2.hHog);
	}

	[Fact]
	public void The_free_camera_slides_against_a_drag_and_a_resume_from_pause_puts_it_back_at_the_sling()
	{
		Load(7);
		Transform cam = Camera.main.transform;
		Vector3 sling = cam.position;
		// The tap at 640,405 is the Idle button and hands the camera to free dragging.
		Tap(640, 405);
		Frames(0.3f);
		Point(400, 300, true);
		// A drag of 100 px to the left moves the camera 10 units right, against the drag.
		for (int x = 390; x >= 300; x -= 10) Point(x, 300, true);
		Point(300, 300, false);
		Assert.True(Vector3.Distance(sling + new Vector3(10, 0, 0), cam.position) < 0.01f, cam.position.ToString());
		Tap(720, 405);
		Frames(0.5f);
		Assert.Equal(0, Time.timeScale);
		// Play at 400,144 resumes, re-enables the sling control, turns camera_idle off and puts
		// the camera back at the sling.
		Tap(400, 144);
		Frames(0.3f);
		Assert.True(Vector3.Distance(sling, cam.position) < 0.01f, cam.position.ToString());
		Assert.True(GameObject.Find("gumija41").GetComponent<gumija_control2>().enabled);
		Assert.False(cam.GetComponent<camera_idle>().enabled);
		Assert.NotNull(GameObject.Find("idle"));
	}

	[Fact]
	public void A_bonus_trip_keeps_the_items_root_out_of_the_way_and_the_return_puts_it_back_in_place_of_the_fresh_one()
	{
		Load(7);
		Transform items = GameObject.Find("items").transform;
		float y = items.position.y;
		// One balloon popped before the trip.
		UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("baloon"));
		score_system.baloonsleft = 2;
		// Path C, into the raven.
		Point(400, 250, false);
		// Eleven points from 400 to 500 px drag 100 px right, which is 18 degrees toward the
		// raven.
		for (int x = 400; x <= 500; x += 10) Point(x, 250, true);
		Point(500, 250, false);
		Frames(2.5f);
		Assert.Equal(114, Application.loadedLevel);
		// During the trip the level's items root is renamed, lowered 200 units and all its
		// children are inactive.
		Assert.Equal("items_full", items.name);
		Assert.Equal(y - 200, items.position.y);
		Assert.DoesNotContain(items.Cast<Transform>(), t => t.gameObject.active);
		// bonusLEvel.lvlID holds the level to return to, here 7.
		Application.LoadLevel(bonusLEvel.lvlID);
		Frames(0.5f);
		Assert.Equal(7, Application.loadedLevel);
		// The root survived both loads, and the fresh "items" root from reloading scene 7 is gone
		// in its place.
		Assert.True(items);
		Assert.Equal(y, items.position.y);
		Assert.All(items.Cast<Transform>(), t => Assert.True(t.gameObject.active));
		Assert.Null(GameObject.Find("items"));
		// The balloon popped before the trip stays gone, and the count still says 2.
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("baloon").Length);
		Assert.Equal(2, score_system.baloonsleft);
	}

	/// <summary>
	/// Scene 2 is summer, which has no ground or rubber texture, 60 is desert and 90 is winter.
	/// </summary>
	[Theory]
	[InlineData(2, 0, null, null, "endScreen", "endScreenBG", "summerK")]
	[InlineData(60, 1, "desertGround", "desertRubber", "endScreen", "endScreenBG", "desertK")]
	[InlineData(90, 2, "winterGround", "winterRubber", "winterEndScreen", "winterEndScreenBG", "winterK")]
	public void Ground_rubber_end_screen_HUD_door_and_scenery_follow_the_world(int s, int world, string ground, string rubber, string end, string endBG, string scenery)
	{
		Load(s, ("page", 17));
		Assert.Equal(ground, TextureOf("ground"));
		Assert.Equal(rubber, TextureOf("band"));
		Assert.Equal(end, GameObject.Find("endScreenBlack").renderer.sharedMaterial.mainTexture.name);
		Assert.Equal(endBG, GameObject.Find("endScreenBG").renderer.sharedMaterial.mainTexture.name);
		// Exactly one of the three scenery roots exists for the world.
		Assert.Equal(new[] { scenery }, new[] { "summerK", "desertK", "winterK" }.Where(k => GameObject.Find(k) != null));
		Assert.Contains("door" + world, Drawn());
	}

	[Fact]
	public void Props_turn_scroll_and_face_the_camera_and_the_ground_is_tiled()
	{
		Load(60);
		Transform mill = GameObject.Find("mill").transform, cactus = GameObject.Find("cactus").transform;
		Material clouds = GameObject.Find("clouds").renderer.material;
		float turned = mill.eulerAngles.z, scrolled = clouds.mainTextureOffset.x;
		Frames(1);
		// Over one second the mill turns 1 degree and the clouds' offset moves 0.55.
		Assert.Equal(1, mill.eulerAngles.z - turned, 1);
		Assert.Equal(0.55, clouds.mainTextureOffset.x - scrolled, 2);
		// A dot product above 0.999 means the cactus's forward axis points almost straight at the
		// camera.
		Assert.True(Vector3.Dot(cactus.forward, (Camera.main.transform.position - cactus.position).normalized) > 0.999f);
		Assert.Equal(new Vector2(20, 30), GameObject.Find("ground").renderer.material.mainTextureScale);
	}
}
