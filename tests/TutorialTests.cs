using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Player;

// The tutorial notebook through the example's player, and the rules it rests on: tips step
// on a release inside the notebook, a run's last tip (a stop page) hides it, "page" keeps the
// progress but not inside the shop walkthrough.
public class TutorialTests
{
	const string Book = "label 126,348 513x130: ", Welcome = Book + "Welcome to";
	const string Facebook = Book + "Touch here to use Facebook", Balloons = Book + "The number of baloons";
	// Scene 1, then level 1 past its fly-through; a tip step in scene 1 and in a level; pause, home.
	static readonly string[] ToRing = { "tap 270 200", "wait 1.5" }, ToLevel1 = { "tap 400 260", "wait 2", "tap 400 240", "wait 1" };
	static readonly string[] MenuTip = { "tap 345 400", "wait 0.6" }, LevelTip = { "tap 150 400", "wait 0.6" };
	static readonly string[] Home = { "tap 720 405", "wait 0.5", "tap 496 240", "wait 2" };

	static string[] Pages(string o) { return Regex.Matches(o, "pref: page = (\\d+)").Cast<Match>().Select(m => m.Groups[1].Value).ToArray(); }

	[Fact]
	public void First_start_welcome_steps_on_taps_saves_page_level_1_aims_and_a_later_start_resumes()
	{
		string o = Run(ToRing, "screen", Times(3, MenuTip), "screen", "prefs", ToLevel1, "screen", Home, "screen");
		string[] s = Screens(o);
		Assert.Contains(Welcome, s[0]);
		Assert.Contains(Facebook, s[1]);
		Assert.Equal(new[] { "4" }, Pages(o));
		Assert.Contains(Balloons, s[2]);
		Assert.Contains(Facebook, s[3]);
		Assert.DoesNotContain("error", o);
	}

	[Fact]
	public void Menu_tips_step_only_on_a_release_inside_the_notebook_once_per_shrink_and_stop_after_tip_7()
	{
		string o = Run(ToRing, "tap 50 450", "wait 0.6", "screen", "tap 345 400", "wait 0.1", MenuTip, "screen", "prefs",
			Times(5, MenuTip), "screen", MenuTip, "screen", "prefs");
		string[] s = Screens(o);
		Assert.Contains(Welcome, s[0]);
		Assert.Contains(Book + "These icons", s[1]);
		Assert.Contains(Book + "Tap on the doors", s[2]);
		Assert.DoesNotContain("book", s[3]);
		Assert.Equal(new[] { "1", "7" }, Pages(o));
	}

	[Fact]
	public void Level_1_tips_10_to_17_are_saved_and_stop_the_shop_walkthrough_is_not_saved_and_finished_menu_tips_stay_hidden()
	{
		string o = Run(ToRing, ToLevel1, "screen", Times(7, LevelTip), "screen", "prefs", LevelTip, "screen",
			"tap 720 405", "wait 0.5", "tap 400 336", "wait 1", "screen", Times(6, new[] { "tap 200 100", "wait 0.6" }), "screen",
			"tap 200 100", "wait 0.6", "screen", "prefs", "tap 559 64", "wait 1", Home.Skip(2).ToArray(), "screen");
		// Closing the shop goes back to the pause menu, so only its home tap is left.
		string[] s = Screens(o);
		Assert.Contains(Balloons, s[0]);
		Assert.Contains(Book + "You can also tap once", s[1]);
		Assert.DoesNotContain("book", s[2]);
		Assert.Contains(": This is the the store", s[3]);
		Assert.Contains(": Click here to\\nleave the store", s[4]);
		Assert.DoesNotContain("book", s[5]);
		Assert.Equal(new[] { "17", "17" }, Pages(o));
		Assert.Contains("pref: tutShop = 1", o);
		Assert.Contains("scene: 1 LevelSelection", o.Substring(o.LastIndexOf("> tap 496 240")));
		Assert.DoesNotContain("book", s[6]);
	}
}
