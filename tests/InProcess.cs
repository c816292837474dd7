using System.Linq;
using UnityEngine;

// Drives the example's scenes in this test process, as its player does: loads a scene with the
// given saved prefs, runs frames, moves and taps the pointer, and clears the scene afterwards.
public static class InProcess
{
	// A progress list as a first start saves it.
	public static readonly string Lists = string.Join(",", Enumerable.Repeat("1", 113));

	public static void Load(int scene, params (string key, object value)[] prefs)
	{
		if (Engine.Scenes.Count == 0) Scenes.Register();
		PlayerPrefs.DeleteAll();
		foreach (var p in prefs)
			if (p.value is int) PlayerPrefs.SetInt(p.key, (int)p.value); else PlayerPrefs.SetString(p.key, (string)p.value);
		Time.timeScale = 1;
		Input.pointerHeld = false;
		Engine.Frame();
		Engine.LoadNow(scene);
	}

	public static void Frames(float seconds) { for (int i = 0; i < seconds / Engine.FrameStep; i++) Engine.Frame(); }

	// Screen pixels from the top left, as the player takes them.
	public static void Point(float x, float y, bool held)
	{
		Input.pointer = new Vector2(x, Screen.height - y);
		Input.pointerHeld = held;
		Engine.Frame();
	}

	public static void Tap(float x, float y)
	{
		Point(x, y, true);
		Point(x, y, false);
	}

	public static void Clear()
	{
		foreach (Transform t in Object.FindObjectsOfType(typeof(Transform)))
			if (t && t.parent == null) Object.DestroyImmediate(t.gameObject);
		Time.timeScale = 1;
		Input.pointerHeld = false;
	}
}
