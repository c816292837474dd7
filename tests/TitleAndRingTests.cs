/*
 * Checks the title screen, the level ring, the world posters, the option buttons and the level
 * picker. The scripted tests drive the console player and count or match the lines it prints. The
 * in-process tests reset the ring's statics in Load, set progress and key prefs, then either call
 * renderDoors after choosing a door or drag through Input.pointer and step frames. Seen reads each
 * visible door as its number or "x".
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static InProcess;
using static Player;

// The title, level ring, world choice, options and level picker through the example's player,
// and the rules they rest on, through the example's scenes in this process.
public class TitleAndRingTests : IDisposable
{
	const string Play = "tap 270 200", Centre = "tap 400 260";
	/// <summary>
	/// The 1.5 s wait covers the loading picture and the ring scene's start.
	/// </summary>
	static readonly string[] ToRing = { Play, "wait 1.5" };
	// One drag step on the doors: leftwards turns to the next door, rightwards to the previous one.
	static readonly string[] Next = { "press 700 260", "move 680 260", "wait 0.2", "release" };
	static readonly string[] Previous = { "press 300 260", "move 320 260", "wait 0.2", "release" };

	/// <summary>
	/// Multiline makes ^ match at each line start, and Escape keeps the text literal. For example,
	/// lines beginning "text lock" are counted as doors.
	/// </summary>
	static int Count(string text, string line) { return Regex.Matches(text, "^" + Regex.Escape(line), RegexOptions.Multiline).Count; }

	[Fact]
	public void Play_shows_the_loading_picture_then_the_ring_with_first_start_progress_and_exit_ends()
	{
		// Play's middle lies over the level picker's number: the button takes the tap.
		string o = Run("wait 0.2", "tap 400 200", "wait 0.14", "screen", "wait 0.5", "prefs");
		// The loading picture is printed before scene 1 is loaded.
		Assert.True(o.IndexOf("texture 0,0 800x480: loading") < o.IndexOf("scene: 1 LevelSelection"), o);
		Assert.DoesNotContain("error", o);
		foreach (string list in new[] { "achi", "diamonds", "ravens" })
			Assert.Matches("pref: " + list + " = 1(,1){112,}\n", o);
		Assert.Contains("pref: lastLevel = 1\n", o);
		Assert.Contains("pref: level1 = 1\n", o);

		// The tap at 390,405 is exit; the output ends with "quit" and no ring is loaded.
		o = Run("tap 390 405", "wait 1", "screen");
		Assert.EndsWith("quit\n", o);
		Assert.DoesNotContain("scene: 1", o);
	}

	[Fact]
	public void Ring_shows_door_1_open_steps_one_door_per_drag_and_loads_only_an_open_centre()
	{
		string o = Run(ToRing, "screen", Next, Centre, "wait 0.2", Previous, Centre);
		string ring = After(o, "screen");
		// The ring shows one open door, numbered 01, and 11 locked doors, which makes 12 door
		// slots.
		Assert.Equal(1, Count(ring, "text startmenu: 01"));
		Assert.Equal(1, Count(ring, "text startmenu"));
		Assert.Equal(11, Count(ring, "text lock"));
		Assert.DoesNotContain("lock0", ring);
		// Each drag step plays one door sound. The first Centre, on locked door 2, loads nothing,
		// so the last Centre loads level1.
		Assert.Equal(2, Count(o, "sound: door"));
		Assert.Equal(3, Count(o, "scene: "));
		Assert.Contains("scene: 2 level1", After(o, "tap 400 260"));
	}

	[Fact]
	public void Unbought_desert_and_winter_turn_the_ring_away_and_open_the_shop_on_their_offer()
	{
		// The posters lie at x 428 (desert), 663 (winter) and 190 (summer). The tap at 559,64
		// closes each shop before the next poster is tapped.
		string o = Run(ToRing, "tap 428 100", "wait 0.5", "screen", "tap 559 64", "wait 1",
			"tap 663 100", "wait 0.5", "screen", "tap 559 64", "wait 1", "tap 190 100", "wait 0.5", "screen");
		// shots[0] is what came before the first screen, and shots 1 to 3 follow the desert,
		// winter and summer taps.
		string[] shots = Shots(o);
		foreach (int i in new[] { 1, 2 })
		{
			Assert.Contains("box 340,223 250x60: Unlock desert levels", shots[i]);
			Assert.Contains("box 340,352 250x60: Unlock winter levels", shots[i]);
			Assert.Contains("text lock0: locked", shots[i]);
			Assert.DoesNotContain("text startmenu", shots[i]);
		}
		Assert.Contains("to unlock desert", shots[1]);
		Assert.Contains("to unlock winter", shots[2]);
		// Summer turns back to door 01 without the shop, and no level is loaded.
		Assert.Contains("text startmenu: 01", shots[3]);
		Assert.DoesNotContain("shopBoard", shots[3]);
		Assert.DoesNotContain("scene: 2", o);
	}

	[Fact]
	public void Option_buttons_flip_gyro_and_sound_and_sound_off_silences_the_ring_and_a_level()
	{
		// 100,200 is the gyro button and 100,300 the sound button. Both are flipped, then flipped
		// back.
		string o = Run(ToRing, "screen", "tap 100 200", "tap 100 300", "screen", Next, "tap 100 300", "tap 100 200", "screen", Next);
		string[] shots = Shots(o);
		Assert.Contains("button 81,120 107x107: Gyro off", shots[1]);
		Assert.Contains("button 81,227 107x107: Sound on", shots[1]);
		Assert.Contains("button 81,120 107x107: Gyro on", shots[2]);
		Assert.Contains("button 81,227 107x107: Sound off", shots[2]);
		// shots[2] includes a drag step made with the sound off, which prints no door sound.
		Assert.DoesNotContain("sound:", shots[2]);
		Assert.Contains("button 81,120 107x107: Gyro off", shots[3]);
		Assert.Contains("button 81,227 107x107: Sound on", shots[3]);
		Assert.Contains("sound: door", shots[3]);

		// Sound off holds in a level: a shot that pops every balloon starts no effect.
		o = Run(ToRing, "tap 100 300", Centre, "wait 0.5", "tap 400 240", "wait 1",
			Enumerable.Repeat(new[] { "tap 150 400", "wait 0.6" }, 8).SelectMany(l => l).ToArray(), "move 400 250", "tap 400 250", "wait 8", "screen");
		Assert.Contains("scene: 2 level1", o);
		Assert.Contains("text levelNr: 1", o);
		Assert.DoesNotContain("sound:", o);
	}

	[Fact]
	public void Picker_arrows_step_the_number_and_a_tap_on_it_loads_that_scene_on_a_first_start()
	{
		string o = Run("wait 0.1", "tap 600 250", "wait 0.1", "tap 600 250", "wait 0.1", "tap 600 250", "wait 0.1", "tap 150 250", "wait 0.1",
			"screen", "tap 390 250", "wait 2");
		// Starting at 01, three right-arrow taps and one left-arrow tap give 03, and a tap on the
		// number loads scene 3.
		Assert.Contains("label 309,169 160x150: 03", o);
		Assert.Contains("scene: 3 level2", o);
		Assert.DoesNotContain("error", o);
	}

	[Fact]
	public void Picker_stays_within_1_and_the_last_scene()
	{
		string[] step(int x, int n) => Enumerable.Repeat(new[] { "tap " + x + " 250", "wait 0.1" }, n).SelectMany(s => s).ToArray();
		// Two left taps from 01 stay at 01, and 120 right taps stop at the last scene. None of
		// these taps loads a scene.
		string o = Run(step(150, 2), "screen", step(600, 120), "screen");
		string[] shots = Shots(o);
		Assert.Contains("label 309,169 160x150: 01", shots[1]);
		Assert.Contains("label 309,169 160x150: 0116", shots[2]);
		Assert.DoesNotContain("scene: 1", o);
	}

	// ---- in this process, through the example's scenes ----

	static void Load(int scene, params (string key, object value)[] prefs)
	{
		// These statics outlive the scene loads in this process and change how the ring draws and
		// where it turns.
		doors.sceneNumber = 1;
		worldSelection.forceBuy = 0;
		level_change.worldPick = 0;
		tutorial.forceBuy = 0;
		optionMenu.sound = 1;
		InProcess.Load(scene, prefs);
	}

	/// <summary>
	/// One frame held at the start, 0.2 s held at the end and a release frame make one drag step.
	/// </summary>
	static void Drag(float from, float to)
	{
		Input.pointer = new Vector2(from, 220);
		Input.pointerHeld = true;
		Engine.Frame();
		Input.pointer = new Vector2(to, 220);
		Frames(0.2f);
		Input.pointerHeld = false;
		Engine.Frame();
	}

	static doors Ring() { return GameObject.Find("doorsRing").GetComponent<doors>(); }

	// Left, centre and right door: its number when open, "x" when locked.
	static string Seen(doors d)
	{
		// An enabled lock renderer reads as "x"; otherwise the door shows its startmenu text.
		return string.Join(" ", new[] { d.leftID, d.centerID, d.rightID }.Select(i =>
			d.locks[i].renderer.enabled ? "x" : d.mm[i].Find("startmenu").GetComponent<TextMesh>().text));
	}

	public void Dispose()
	{
		Clear();
	}

	/// <summary>
	/// With level1 at 5, ring 3 shows 02 03 04, and ring 5 shows 04 05 and a locked 6. An unbought
	/// desert at 60 or winter at 90 locks all three doors and sets forceBuy to 1 or 2.
	/// </summary>
	[Theory]
	[InlineData(1, 0, 0, 0, 0, 1, "x 01 x", 0)]
	[InlineData(5, 0, 0, 0, 0, 3, "02 03 04", 0)]
	[InlineData(5, 0, 0, 0, 0, 5, "04 05 x", 0)]
	[InlineData(5, 0, 0, 0, 0, 7, "x x x", 0)]
	[InlineData(52, 60, 0, 0, 0, 60, "x x x", 1)]
	[InlineData(52, 60, 90, 1, 0, 90, "x x x", 2)]
	[InlineData(52, 53, 0, 1, 0, 53, "x 53 x", 0)]
	[InlineData(52, 60, 0, 1, 0, 58, "57 58 59", 0)]
	[InlineData(52, 82, 83, 1, 1, 83, "x 83 x", 0)]
	public void Doors_open_and_number_by_the_world_progress_and_lock_an_unbought_world(
		int level1, int level2, int level3, int desert, int winter, int ring, string seen, int forceBuy)
	{
		Load(1, ("level1", level1), ("level2", level2), ("level3", level3), ("item_desertKey", desert), ("item_winterKey", winter));
		doors d = Ring();
		// Setting the scene number and redrawing skips the drag and its animation.
		doors.sceneNumber = ring;
		d.renderDoors();
		Assert.Equal(seen, Seen(d));
		Assert.Equal(forceBuy, worldSelection.forceBuy);
	}

	[Fact]
	public void Ring_wraps_from_door_1_back_to_the_last_door_and_forward_again()
	{
		// Winter bought, so the last doors ask for no purchase.
		Load(1, ("level1", 2), ("item_winterKey", 1));
		Frames(0.5f);
		doors d = Ring();
		// A rightward drag from door 1 wraps to the last door, levelCount - 5, in slot 11, and a
		// leftward drag comes back to slot 0.
		Drag(300, 320);
		Assert.Equal(Application.levelCount - 5, doors.sceneNumber);
		Assert.Equal(11, d.centerID);
		Drag(700, 680);
		Assert.Equal(1, doors.sceneNumber);
		Assert.Equal(0, d.centerID);
		// The wrap draws door 1 with the last world's progress; the next steps draw it right.
		Drag(700, 680);
		Drag(300, 320);
		Assert.Equal("x 01 02", Seen(d));
		// The tap on the centre door loads level 1, scene 2.
		Tap(400, 260);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void World_posters_turn_a_bought_world_to_its_first_door_and_summer_back_to_1()
	{
		Load(1, ("level1", 4), ("level2", 53), ("level3", 83), ("item_desertKey", 1), ("item_winterKey", 1));
		Frames(0.5f);
		doors d = Ring();
		// Bought worlds turn to their first doors, 53 and 83, without opening the shop, and summer
		// returns to 01.
		foreach (var (x, door) in new[] { (428, "53"), (663, "83"), (190, "01") })
		{
			Tap(x, 100);
			Frames(1);
			Assert.Equal(door, Seen(d).Split(' ')[1]);
			Assert.False(GameObject.Find("shop").GetComponent<shop>().enabled);
		}
	}

	[Fact]
	public void A_later_start_keeps_saved_progress_lists_and_creates_only_the_missing()
	{
		// Scene 0 starts with only achi saved; Play keeps it and creates the other lists.
		Load(0, ("achi", "0,1,0"));
		Tap(270, 200);
		Frames(0.5f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal("0,1,0", PlayerPrefs.GetString("achi"));
		// diamonds is created with 113 entries of "1", and ravens with 113 entries.
		Assert.Equal(113, PlayerPrefs.GetString("diamonds").Split(',').Count(s => s == "1"));
		Assert.Equal(113, PlayerPrefs.GetString("ravens").Split(',').Length);
	}
}
