// The build's scene list (the indices are fixed by the scripts): 0 the title, 1 the level ring,
// 2..113 the levels of the three worlds, 114..116 the bonus levels.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	public static void Register()
	{
		Engine.Scenes.Add(new KeyValuePair<string, Action>("start", Title));
		Engine.Scenes.Add(new KeyValuePair<string, Action>("LevelSelection", LevelSelection));
		for (int i = 2; i <= 113; i++) Engine.Scenes.Add(new KeyValuePair<string, Action>("level" + (i - 1), Level));
		Engine.Scenes.Add(new KeyValuePair<string, Action>("bonus_vasara_vienkarsh", BonusSummer));
		Engine.Scenes.Add(new KeyValuePair<string, Action>("bonuss_3dec", BonusDesert));
		Engine.Scenes.Add(new KeyValuePair<string, Action>("bonusLevel_z", BonusWinter));
	}
}
