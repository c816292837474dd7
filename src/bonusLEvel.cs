using UnityEngine;
using System.Collections;

/// <summary>
/// State of a bonus trip that outlives the scene loads: the level to return to, whether the
/// level's raven has been used up, and whether a bonus run is on.
/// </summary>
[System.Serializable]
public class bonusLEvel : MonoBehaviour
{
	// Build index of the level the raven was hit in; the bonus scene loads it back.
	[System.NonSerialized]
	public static int lvlID;
	// 1 once the bonus run is over, won or lost, so static_raven removes the raven when the level
	// is loaded back; doors and endScreen clear it when a level is started anew.
	[System.NonSerialized]
	public static int ravenStatus;
	[System.NonSerialized]
	public static int inBonusLevel;
}
