using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static InProcess;

// The bonus levels through the example's player, and the rules they rest on through the example's
// scenes in this process.
public class BonusTests : IDisposable
{
	// Play, the centre door, the eight tips of level 1, then a shot aimed 18 degrees right at the raven.
	static readonly string[] ToRaven = new[] { "tap 270 200", "wait 1.5", "tap 400 260", "wait 1" }
		.Concat(Enumerable.Repeat(new[] { "tap 150 400", "wait 0.6" }, 8).SelectMany(l => l))
		.Concat(new[] { "move 400 250", "press 400 250" }).Concat(Enumerable.Range(1, 10).Select(i => "move " + (400 + 10 * i) + " 250"))
		.Concat(new[] { "release", "wait 3" }).ToArray();
	// The summer intro's five tips; the last one starts the run.
	static readonly string[] Intro = Enumerable.Repeat(new[] { "tap 400 300", "wait 0.2" }, 5).SelectMany(l => l).ToArray();

	[Fact]
	public void A_raven_hit_leads_to_the_bonus_whose_30_seconds_won_mark_the_ravens_list_and_a_tap_returns_to_the_level()
	{
		string o = Player.Run(ToRaven.Concat(Intro).Concat(new[] { "wait 1", "screen",
			"press 400 300", "move 450 300", "release", "wait 0.6", "press 400 300", "move 350 300", "release",
			"wait 28", "screen", "prefs", "tap 400 300", "wait 1" }).ToArray());
		string[] screens = Player.Shots(o);
		Assert.Contains("request: http://stats.example/ezis/testData/setRaven.php lvl=level1", screens[0]);
		Assert.Contains("scene: 114 bonus_vasara_vienkarsh", screens[0]);
		Assert.Contains("label 323,0 800x480: 0:29", screens[1]);
		Assert.Contains("setBonusLVL.php lvl=level1 bonusLVL=0 completed=1", screens[1]);
		Assert.Contains("bonusWin", screens[2]);
		Assert.Contains("star0", screens[2]);
		Assert.Contains("pref: ravens = 0,1,1,", screens[2]);
		string back = screens[2].Substring(screens[2].IndexOf("> tap"));
		Assert.Contains("scene: 2 level1", back);
		Assert.Contains("log: destroying1", back);
	}

	// ---- in this process ----

	static GameObject Hedgehog() { return GameObject.Find("ezis(Clone)") ?? GameObject.Find("ezis"); }

	static void Swipe(int dx)
	{
		Point(400, 300, true);
		Point(400 + dx, 300, true);
		Point(400 + dx, 300, false);
		Frames(0.6f);
	}

	// A bonus level with its intro read: the tap on the last tip starts the run.
	static void Run(int scene, int lvlID = 2, string ravens = null)
	{
		Load(scene, ("bonusTut", 65), ("bonusTut2", 1), ("bonusTut3", 1), ("ravens", ravens ?? Lists), ("achi", Lists), ("diamonds", Lists));
		bonusLEvel.lvlID = lvlID;
		Frames(0.1f);
		Tap(400, 300);
		Frames(0.1f);
	}

	public void Dispose()
	{
		Clear();
		score_system.totalScore = 0;
		bonusLEvel.ravenStatus = 0;
	}

	[Fact]
	public void The_countdown_runs_30_seconds_of_real_time_then_wins_marks_only_the_levels_ravens_slot_and_adds_three_diamonds()
	{
		Run(114, 60, "1,1,1,0," + Lists);
		PlayerPrefs.SetInt("money", 5);
		Time.timeScale = 2;
		Frames(29.2f);
		Assert.Equal(0, TimeCounter.win);
		Frames(1);
		Assert.Equal(1, TimeCounter.win);
		string[] ravens = PlayerPrefs.GetString("ravens").Split(',');
		Assert.Equal(114, ravens.Length);
		Assert.Equal(new[] { 3, 58 }, Enumerable.Range(0, 113).Where(i => ravens[i] == "0"));
		Assert.Equal(8, PlayerPrefs.GetInt("money"));
	}

	// Summer: a swipe into a side lane meets the first pipe's crossbar; desert: a drag held for 0.6 s turns
	// the pipe by 36 degrees, which snaps to 60 and brings a crossbar under the hedgehog; winter: without
	// a jump an icicle comes. The run is lost, the score of its start comes back and a tap returns.
	[Theory]
	[InlineData(114)]
	[InlineData(115)]
	[InlineData(116)]
	public void A_crossbar_or_obstacle_loses_the_run_restores_the_score_and_a_tap_returns_to_the_level(int scene)
	{
		UnityEngine.Random.InitState(1);
		score_system.totalScore = 400;
		Run(scene);
		score_system.totalScore = 900;
		if (scene == 114) Swipe(-50);
		if (scene == 115)
		{
			Point(400, 300, true);
			Point(420, 300, true);
			Frames(0.6f);
			Point(420, 300, false);
		}
		Frames(scene == 116 ? 28 : 6);
		Assert.Equal(1, bonusLimits.lost);
		Assert.Equal(0, TimeCounter.win);
		Assert.Equal(400, score_system.totalScore);
		Assert.NotNull(Hedgehog());
		Tap(400, 300);
		Assert.Equal(2, Application.loadedLevel);
	}

	// Winter: a balloon hit before it joins the wheel is gone when its time ends, and the spawner is
	// ready for the next one.
	[Fact]
	public void A_balloon_hit_while_it_waits_to_join_the_wheel_does_not_stop_the_spawner()
	{
		Run(116);
		bonusLEvel_z run = (bonusLEvel_z)UnityEngine.Object.FindObjectsOfType(typeof(bonusLEvel_z))[0];
		UnityEngine.Object.Destroy(run.baloonInstance);
		Frames(3.5f);
		Assert.Equal(0, run.spawnState2);
	}

	[Theory]
	[InlineData(-50)]
	[InlineData(50)]
	public void A_swipe_moves_one_lane_of_15_and_none_past_the_outer_lane(int dx)
	{
		Run(114);
		Frames(1);
		Swipe(dx);
		Assert.Equal(Math.Sign(dx) * 15, Hedgehog().transform.position.x, 3);
		Swipe(dx);
		Assert.Equal(Math.Sign(dx) * 15, Hedgehog().transform.position.x, 3);
		Swipe(-dx);
		Assert.Equal(0, Hedgehog().transform.position.x, 3);
	}

	// The static raven (bought) decides by the level's world; without it the raven's own flags do.
	[Theory]
	[InlineData(2, 0, 114)]
	[InlineData(54, 0, 115)]
	[InlineData(84, 0, 116)]
	[InlineData(30, 1, 114)]
	[InlineData(70, 1, 115)]
	[InlineData(100, 1, 116)]
	public void A_raven_hit_loads_the_bonus_level_of_its_world(int level, int ravenItem, int bonus)
	{
		bonusLEvel.ravenStatus = 0;
		Load(level, ("item_raven", ravenItem), ("ravens", Lists), ("achi", Lists), ("diamonds", Lists), ("page", 99));
		Frames(0.1f);
		GameObject shot = new GameObject("ezis(Clone)");
		shot.transform.position = GameObject.Find("varna").transform.position;
		shot.AddComponent<SphereCollider>();
		shot.AddComponent<Rigidbody>().isKinematic = true;
		Frames(0.5f);
		Assert.Equal(level, Application.loadedLevel);
		Frames(0.6f);
		Assert.Equal(bonus, Application.loadedLevel);
		Assert.Equal(level, bonusLEvel.lvlID);
	}

	[Theory]
	[InlineData(29, 0)]
	[InlineData(95, 120)]
	[InlineData(331, 0)]
	public void Desert_pipe_snaps_to_the_nearest_sixty_degrees(float from, float to)
	{
		GameObject pipe = new GameObject("pipe") { tag = "truba" };
		pipe.transform.eulerAngles = new Vector3(0, 0, from);
		new GameObject("turner").AddComponent<RoteTrubu>().Parbaude();
		float off = Math.Abs(Mathf.Repeat(pipe.transform.eulerAngles.z - to + 180, 360) - 180);
		Assert.True(off < 0.1f, "z = " + pipe.transform.eulerAngles.z);
	}
}
