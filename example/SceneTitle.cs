// Scene 0 "start": the title with Play, Records and Exit, its loading picture, the level picker, and
// the challenge starter that the game keeps over every later scene.
using System;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	// The eleven challenge texts, short and plain, saying what achi01..achi11 check (achi08's flag is
	// set by nothing).
	static readonly string[] ChallengeTexts =
	{
		"Pick up the diamond", "Win without popping a balloon", "Pop every balloon and clown", "Win the level",
		"Win with heavy hedgehogs only", "Win a bonus level", "Pop a balloon or clown every shot", "Not open yet",
		"Break every box", "Hit the flying raven", "Win with no clown dodging"
	};

	static void Title()
	{
		Build.Cam("Main Camera", new Vector3(0, 1, -10), Vector3.zero);

		GameObject menu = Build.Obj("menu", Vector3.zero);
		start_buttons2 buttons = menu.AddComponent<start_buttons2>();
		buttons.fons = Build.Tex("title");
		loading load = menu.AddComponent<loading>();
		load.levelLS = Build.Tex("loading");
		load.enabled = false;

		// The level picker over the title: arrows at (150,250) and (600,250), its number at (390,250).
		levelchoice picker = Build.Alone<levelchoice>("levelchoice");
		picker.center1 = Build.Tex("pickerBoard");
		picker.choice = Build.Tex("pickerArrow");
		picker.choice2 = Build.Tex("pickerArrowLit");

		GameObject starter = Build.Obj("achiStarter", Vector3.zero);
		achiStarter achi = starter.AddComponent<achiStarter>();
		achi.achiStrings = ChallengeTexts;
		// One challenge number (1..11) per level slot, in turn.
		achi.levelStrings = Enumerable.Range(0, 112).Select(i => i % 11 + 1).ToArray();
		foreach (Type t in new[] { typeof(achi01), typeof(achi02), typeof(achi03), typeof(achi04), typeof(achi05), typeof(achi06),
			typeof(achi07), typeof(achi08), typeof(achi09), typeof(achi10), typeof(achi11) })
			((Behaviour)starter.AddComponent(t)).enabled = false;
	}
}
