public static partial class Scenes
{
	static void BonusSummer() { }
	static void BonusDesert() { }
	static void BonusWinter() { }
}
