using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static InProcess;
using static Player;

// The end screen, shop and challenges through the example's player, and the rules they rest
// on through the example's scenes and the game's own scripts in this process.
public class EndShopChallengeTests : IDisposable
{
	// Title → ring → level 1, the fly-through ended and the eight first-start tips stepped.
	static readonly string[] Level1 = new[] { "tap 270 200", "wait 1.5", "tap 400 260", "wait 0.5", "tap 400 240", "wait 1" }
		.Concat(Enumerable.Repeat(new[] { "tap 150 400", "wait 0.6" }, 8).SelectMany(s => s)).ToArray();
	// A plain tap: path A through the three balloons, a win; the wait covers the flight and the tally.
	static readonly string[] Win = { "tap 400 250", "wait 14" };
	// Aimed 18° left (path B, the pick-ups with the diamond), then back to path A for the win.
	static readonly string[] PathB = new[] { "move 400 250", "press 400 250" }
		.Concat(Enumerable.Range(1, 10).Select(i => "move " + (400 - 10 * i) + " 250")).Concat(new[] { "release", "wait 14" }).ToArray();
	static readonly string[] BackToA = new[] { "move 300 250", "press 300 250" }
		.Concat(Enumerable.Range(1, 10).Select(i => "move " + (300 + 10 * i) + " 250")).Concat(new[] { "release", "wait 14" }).ToArray();

	static string Pref(string o, string key)
	{
		Match m = Regex.Match(o.Substring(o.LastIndexOf("> prefs")), "pref: " + key + " = (.*)\n");
		return m.Success ? m.Groups[1].Value : null;
	}

	static string Tally(string score, string lives, string achi, string total)
	{
		return "text points0: " + score + "\ntext points1: +" + lives + "\ntext points2: +" + achi + "\ntext points3: +0\ntext points4: " + total + "\n";
	}

	[Fact]
	public void End_screen_tallies_the_win_then_replay_reloads_shop_opens_over_it_and_next_commits()
	{
		// Screens every half second from 6 s after the shot: the banner, then the tally's totals.
		string[] watch = Enumerable.Repeat(new[] { "wait 0.5", "screen" }, 16).SelectMany(s => s).ToArray();
		string o = Run(Level1, "tap 400 250", "wait 6", watch, "tap refreshButton", "wait 1", "tap 400 240", "wait 1", Win,
			"tap shopButton", "wait 1", "screen", "tap 559 64", "wait 1.5", "tap nextButton", "tap nextButton", "wait 1", "prefs");
		string[] shots = Shots(o.Substring(o.IndexOf("> tap refreshButton")));
		string first = o.Substring(0, o.IndexOf("> tap refreshButton"));
		Assert.Matches("texture [0-9,]+ 400x240: win", first);
		// 1600 for the balloons and the in-air tick; two hedgehogs left; no challenge, no friends.
		Assert.Contains(Tally("1637", "150", "0", "1787"), Shots(first).Last());
		// The end balloons pop as the backdrop passes them.
		Assert.Contains("log: her1e\nsound: baloonpop", o);
		Assert.Contains("request: http://stats.example/ezis/testData/setLvlRefresh.php lvl=level1", o);
		Assert.Equal(2, Regex.Matches(o, "scene: 2 level1").Count);
		Assert.Contains("box 340,94 250x60: Double points gained", shots[1]);
		Assert.Contains(Tally("1637", "150", "0", "1787"), shots[1]);
		Assert.Contains("request: http://stats.example/ezis/testData/setLvlTime.php lvl=level1", o);
		Assert.Contains("scene: 3 level2", o);
		Assert.Equal("1787", Pref(o, "pointsTotal"));
		Assert.DoesNotContain("error", o);
	}

	[Fact]
	public void Shop_from_the_hud_and_pause_pages_buys_with_diamonds_refuses_too_little_and_sells_no_diamonds()
	{
		string o = Run(Level1, "tap 48 112", "wait 0.5", "screen", "tap 559 64", "wait 1", "screen", "tap 400 144", "wait 1",
			PathB, "tap 720 405", "wait 0.5", "tap 400 336", "wait 0.5",
			"tap 566 310", "wait 0.5", "tap 566 440", "wait 0.5", "tap 566 180", "wait 0.5", "tap 413 182", "wait 0.5", "screen",
			"tap 721 243", "wait 0.5", "screen", "tap 721 243", "wait 0.5", "screen", "tap 79 243", "wait 0.5", "tap 79 243", "wait 0.5",
			"tap 690 40", "wait 0.5", "tap 275 175", "move 700 460", "wait 0.5", "screen", "tap 559 20", "wait 1", "tap 559 64", "wait 1", "prefs");
		string[] shots = Shots(o);
		// From the empty rose icon; closing it leaves the game paused on the pause menu.
		Assert.Contains("box 340,94 250x60: Double points gained", shots[1]);
		Assert.Contains("texture 352,96 96x96: play", shots[2]);
		// From the pause menu, with the 3 diamonds of path B: a rose (1) and a heavy (2), then too little.
		Assert.Contains("item=item_trajectory money=1", o);
		Assert.Contains("item=item_heavy money=1", o);
		Assert.Contains("alert: Oops!!: Not enough diamonds", o);
		Assert.Contains("alert: Oops!!: Not enough points", o);
		Assert.Equal(2, Regex.Matches(o, "setShopItems").Count);
		Assert.Contains("box 285,302 80x38: x1", shots[3]);
		Assert.Contains("box 340,94 250x60: Start each level\\nwith 10 hedgehogs", shots[4]);
		Assert.Contains("box 340,94 250x60: Meet the raven\\nin every level", shots[5]);
		Assert.Contains("label 200,51 400x64: Google Play Store is not supported", shots[6]);
		Assert.DoesNotContain("purchase:", o);
		Assert.Equal("0", Pref(o, "money"));
		Assert.Equal("1", Pref(o, "item_trajectory"));
		Assert.Equal("1", Pref(o, "item_heavy"));
		Assert.DoesNotContain("error", o);
	}

	[Fact]
	public void Level_toast_names_its_challenge_a_plain_win_leaves_it_and_the_diamond_then_a_win_completes_it()
	{
		string o = Run(Level1, Win, "screen", "tap refreshButton", "wait 1", "tap 400 240", "wait 1", PathB, BackToA, "screen",
			"tap refreshButton", "wait 1", "prefs");
		string[] shots = Shots(o);
		Assert.Equal(2, Regex.Matches(o, "toast: Achievement for 1000 extra points:\nPick up the diamond").Count);
		Assert.Contains("text points2: +0\n", shots[1]);
		// The one request comes with the second win, after the first end screen.
		Assert.Equal(1, Regex.Matches(o, "setAchiLVL").Count);
		Assert.True(o.IndexOf("request: http://achievements.example/ezis/testData/setAchiLVL.php lvl=level1 achi=1") > o.IndexOf("> screen"));
		Assert.Contains("text points2: +1000\n", shots[2]);
		Assert.Contains("toast: Achievement already completed", shots[2]);
		Assert.StartsWith("0,1,1,", Pref(o, "achi"));
		Assert.Equal(112, Pref(o, "achi").Split(',').Length);
	}

	// ---- in this process, through the example's scenes ----

	static void Load(int scene, params (string key, object value)[] prefs)
	{
		InProcess.Load(scene, new[] { ("achi", (object)Lists), ("diamonds", Lists), ("ravens", Lists), ("page", 100), ("tutShop", 1) }.Concat(prefs).ToArray());
		Frames(0.1f);
	}

	static endScreen End() { return GameObject.Find("endScreen").GetComponent<endScreen>(); }

	public void Dispose()
	{
		Clear();
		FacebookUIManager.installedFriendsCount = 0;
		pause.paused = false;
		endScreen.achiCompleted = endScreen.win = score_system.end1 = false;
		worldSelection.desertBought = worldSelection.winterBought = shop.nobide = score_system.totalScore = 0;
		GUI_elementi.lives = 3;
		Time.timeScale = 1;
		Input.pointerHeld = false;
	}

	// Score + lives x 75 + 1000 for a done challenge + the friends bonus: 100 each below 10, then 50
	// each to 30, 20 each to 80, and from 80 on 1000 more and 10 each. A tap skips to the totals. A
	// completed share dialog adds 1000 to the friends bonus.
	[Theory]
	[InlineData(500, 3, true, 5, 500, false, false)]
	[InlineData(0, 1, false, 20, 1500, true, false)]
	[InlineData(300, 0, true, 40, 2200, true, false)]
	[InlineData(100, 2, false, 80, 3000, true, false)]
	[InlineData(200, 1, false, 5, 1500, false, true)]
	public void End_screen_tallies_score_lives_challenge_and_friends(int score, int lives, bool challenge, int friends, int bonus, bool tap, bool dialog)
	{
		Load(4, ("achi", challenge ? "1,1,0," + Lists : Lists));
		endScreen end = End();
		FacebookUIManager.installedFriendsCount = friends;
		score_system.totalScore = score;
		GUI_elementi.lives = lives;
		endScreen.win = true;
		score_system.inair = 0;
		GameObject.Find("Main Camera").GetComponent<score_system>().end();
		for (int i = 0; i < 500 && end.onceTime < 2; i++) Engine.Frame();
		Frames(0.1f);
		int total = score + lives * 75 + (challenge ? 1000 : 0) + bonus;
		if (tap)
		{
			Assert.NotEqual(total.ToString(), end.pointText[4].text);
			Tap(700, 100);
		}
		else Frames(8);
		FacebookUIManager.dialogCompleted = dialog;
		Frames(0.1f);
		Assert.Equal(new[] { score.ToString(), "+" + lives * 75, "+" + (challenge ? 1000 : 0), "+" + bonus, total.ToString() },
			end.pointText.Select(t => t.text));
	}

	// Next goes on within a bought world and back to the ring at a world's end or an unbought world;
	// it adds the total to pointsTotal and commits the level's item counts.
	[Theory]
	[InlineData(52, 0, 0, 53)]
	[InlineData(53, 0, 0, 1)]
	[InlineData(53, 1, 0, 54)]
	[InlineData(60, 0, 0, 1)]
	[InlineData(83, 1, 0, 1)]
	[InlineData(83, 1, 1, 84)]
	[InlineData(113, 1, 1, 1)]
	public void Next_leads_on_within_a_bought_world_else_to_the_ring(int scene, int desert, int winter, int next)
	{
		Load(scene, ("pointsTotal", 100), ("tmp_item_apples", 2), ("item_apples", 5));
		endScreen.achiCompleted = false;
		worldSelection.desertBought = desert;
		worldSelection.winterBought = winter;
		score_system.totalScore = 500;
		GUI_elementi.lives = 2;
		endScreen end = End();
		end.StartCoroutine(end.nextClick());
		Frames(1);
		Assert.Equal(next, Application.loadedLevel);
		Assert.Equal(750, PlayerPrefs.GetInt("pointsTotal"));
		Assert.Equal(2, PlayerPrefs.GetInt("item_apples"));
	}

	// Each buy button tapped twice: points or diamonds are spent and the item raised and saved while
	// there is enough and fewer than 99; else an alert and no buy. Multi and raven sell once; the
	// world keys sell once and unlock their worlds.
	[Theory]
	[InlineData(0, 413, 182, 4000, 0, 0, "apples", 1, 500, 0, "Not enough points", 1)]
	[InlineData(0, 566, 440, 0, 5, 0, "heavy", 2, 0, 1, null, 0)]
	[InlineData(0, 413, 312, 1000, 0, 0, "trajectory", 0, 1000, 0, "Not enough points", 2)]
	[InlineData(0, 566, 180, 0, 1, 0, "apples", 0, 0, 1, "Not enough diamonds", 2)]
	[InlineData(0, 413, 182, 9000, 0, 99, "apples", 99, 9000, 0, "Not enough points", 2)]
	[InlineData(3, 566, 180, 0, 100, 0, "multi", 1, 0, 70, null, 0)]
	[InlineData(3, 566, 310, 0, 250, 0, "desertKey", 1, 0, 150, "Desert unlocked", 1)]
	[InlineData(3, 566, 440, 0, 250, 0, "winterKey", 1, 0, 150, "Winter unlocked", 1)]
	[InlineData(6, 566, 180, 0, 100, 0, "raven", 1, 0, 80, null, 0)]
	public void Shop_buys_with_points_or_diamonds_within_the_limits(int page, int x, int y, int points, int money, int had,
		string item, int count, int pointsLeft, int moneyLeft, string alert, int alerts)
	{
		Load(3, ("pointsTotal", points), ("money", money), ("tmp_item_" + item, had));
		shop s = GameObject.Find("parent_dummy1").GetComponent<shop>();
		pause.paused = true;
		shop.nobide = page;
		s.enabled = true;
		Frames(0.2f);
		EtceteraAndroid.Shown.Clear();
		Tap(x, y);
		Frames(0.5f);
		Tap(x, y);
		Assert.Equal(count, PlayerPrefs.GetInt("tmp_item_" + item));
		Assert.Equal(count - had, PlayerPrefs.GetInt("item_" + item));
		Assert.Equal(pointsLeft, PlayerPrefs.GetInt("pointsTotal"));
		Assert.Equal(moneyLeft, PlayerPrefs.GetInt("money"));
		Assert.Equal(alerts, EtceteraAndroid.Shown.Count(a => a.StartsWith("alert: ")));
		Assert.All(EtceteraAndroid.Shown, a => Assert.Contains(alert, a));
		Assert.Equal(item == "desertKey" ? 53 : 0, PlayerPrefs.GetInt("level2"));
		Assert.Equal(item == "winterKey" ? 83 : 0, PlayerPrefs.GetInt("level3"));
	}

	// A level turns on its own checker alone (challenge i % 11 + 1 for slot i) and shows its toast; a
	// done one says so, and its checker turns itself off.
	[Theory]
	[InlineData(2, false, "Achievement for 1000 extra points:\nPick up the diamond")]
	[InlineData(13, true, "Achievement already completed")]
	[InlineData(54, false, "Achievement for 1000 extra points:\nBreak every box")]
	public void A_level_turns_on_its_checker_alone_and_toasts_it(int scene, bool done, string toast)
	{
		Load(0);
		Engine.LoadNow(1);
		Frames(0.1f);
		if (done) PlayerPrefs.SetString("achi", string.Join(",", Enumerable.Range(0, 113).Select(i => i == scene - 2 ? "0" : "1")));
		EtceteraAndroid.Shown.Clear();
		Engine.LoadNow(scene);
		Frames(0.1f);
		GameObject starter = GameObject.Find("achiStarter");
		string on = string.Join(" ", starter.GetComponents(typeof(MonoBehaviour)).Cast<MonoBehaviour>().Where(b => b.enabled && Regex.IsMatch(b.GetType().Name, "^achi\\d")).Select(b => b.GetType().Name));
		Assert.Equal(done ? "" : "achi" + ((scene - 2) % 11 + 1).ToString("00"), on);
		Assert.Equal(new[] { "toast: " + toast }, EtceteraAndroid.Shown);
	}

	// What each checker needs at the level's end: met, its slot becomes "0" (112 entries written), a
	// request goes to setAchiLVL and the end screen counts the 1000; not met, nothing changes.
	[Theory]
	[InlineData(1, true, false, true)]
	[InlineData(1, false, true, false)]
	[InlineData(2, true, true, true)]
	[InlineData(2, false, true, false)]
	[InlineData(3, true, true, true)]
	[InlineData(3, false, true, false)]
	[InlineData(4, true, true, true)]
	[InlineData(4, true, false, false)]
	[InlineData(4, false, true, false)]
	[InlineData(5, true, true, true)]
	[InlineData(5, false, true, false)]
	[InlineData(6, true, false, true)]
	[InlineData(6, false, true, false)]
	[InlineData(7, true, true, true)]
	[InlineData(7, false, true, false)]
	[InlineData(8, true, true, true)]
	[InlineData(8, false, true, false)]
	[InlineData(9, true, true, true)]
	[InlineData(9, false, true, false)]
	[InlineData(10, true, true, true)]
	[InlineData(10, false, true, false)]
	[InlineData(11, true, true, true)]
	[InlineData(11, false, true, false)]
	public void Checker_marks_its_slot_done_only_when_its_condition_holds_at_the_end(int n, bool condition, bool win, bool met)
	{
		int scene = n + 1;
		Load(scene);
		Clear();
		score_system.end1 = false;
		endScreen.achiCompleted = false;
		Type type = Type.GetType("achi" + n.ToString("00") + ", Game");
		MonoBehaviour checker = (MonoBehaviour)new GameObject("checker").AddComponent(type);
		Engine.Frame();
		switch (n)
		{
			case 1: achi01.diamondPick = condition ? 1 : 0; break;
			case 2: achi02.baloonHit = condition ? 0 : 1; break;
			case 3:
				achi03.done = 0;
				achi03.startReg = condition ? 1 : 2;
				score_system.baloonsleft = score_system.swatleft = score_system.clownsLeft = 0;
				break;
			case 4: achi04.yellowbaloons = condition ? 0 : 1; break;
			case 5: achi05.fail = condition ? 0 : 1; break;
			case 6: achi06.finished = condition ? 1 : 0; break;
			case 7: achi07.launchHit = condition ? 0 : 2; break;
			case 8: achi08.done = condition ? 1 : 0; break;
			case 9: achi09.boxCount = condition ? 0 : 1; break;
			case 10: achi10.hit = condition ? 1 : 0; break;
			case 11: achi11.lost = condition ? 0 : 1; break;
		}
		Engine.Frame();
		int requests = WWW.Requests.Count;
		score_system.end1 = true;
		endScreen.win = win;
		Engine.Frame();
		Engine.Frame();
		string[] achi = PlayerPrefs.GetString("achi").Split(',');
		Assert.Equal(met ? "0" : "1", achi[scene - 2]);
		Assert.Equal(met ? 112 : 113, achi.Length);
		Assert.Equal(met ? 1 : 0, WWW.Requests.Skip(requests).Count(r => r.url.EndsWith("setAchiLVL.php")));
		Assert.Equal(met, endScreen.achiCompleted);
		score_system.end1 = false;
	}

	// A checker whose condition held at a lost end turns off with its level, and a checker that
	// started on an earlier level keeps the slots that others completed since.
	[Fact]
	public void A_checker_ends_with_its_level_and_keeps_the_slots_others_completed()
	{
		Action<int, bool> end = (scene, win) =>
		{
			Engine.LoadNow(scene);
			Frames(0.1f);
			achi01.diamondPick = 1;
			achi03.startReg = 1;
			score_system.baloonsleft = score_system.swatleft = score_system.clownsLeft = 0;
			Engine.Frame();
			score_system.end1 = true;
			endScreen.win = win;
			Engine.Frame();
			Engine.Frame();
			score_system.end1 = false;
		};
		Load(0);
		Engine.LoadNow(1);
		Frames(0.1f);
		end(2, false);
		end(4, false);
		Assert.False(GameObject.Find("achiStarter").GetComponent<achi03>().enabled);
		end(4, true);
		end(2, true);
		Assert.StartsWith("0,1,0,1,", PlayerPrefs.GetString("achi"));
	}
}
