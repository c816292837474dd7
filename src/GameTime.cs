using UnityEngine;
using System.Collections;

/// <summary>
/// Game clock of a bonus run; the tutorial enables it with the run and TimeCounter stops it when
/// the run is won.
/// </summary>
[System.Serializable]
public class GameTime : MonoBehaviour
{
	[System.NonSerialized]
	public static int stop;
}
