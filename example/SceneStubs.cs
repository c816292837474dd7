public static partial class Scenes
{
	static void LevelSelection() { }
	static void Level() { }
	static void BonusSummer() { }
	static void BonusDesert() { }
	static void BonusWinter() { }
}
