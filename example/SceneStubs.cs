public static partial class Scenes
{
	static void LevelSelection() { }
	static void BonusSummer() { }
	static void BonusDesert() { }
	static void BonusWinter() { }
}
