// Plain stand-in for the Unity 4 engine's services (Time, Application, PlayerPrefs, Screen, SystemInfo,
// Input with one host-driven pointer, keys and tilt). Not the engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float realtimeSinceStartup;
		public static float timeScale = 1;
		public static float fixedDeltaTime = Engine.FrameStep;
		public static int frameCount;
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android }

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName = "";
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		public static int levelCount { get { return Engine.Scenes.Count; } }

		// Takes effect at the end of the frame; an async load at the end of the next one.
		public static void LoadLevel(int index) { LoadLevel(index, 0); }
		static void LoadLevel(int index, int frames)
		{
			if (index < 0 || index >= Engine.Scenes.Count) { Debug.Log("Level " + index + " couldn't be loaded"); return; }
			Engine.RequestLoad(index, frames);
		}
		public static void LoadLevel(string name) { LoadLevel(name, 0); }
		static void LoadLevel(string name, int frames)
		{
			int i = Engine.Scenes.FindIndex(s => s.Key == name);
			if (i < 0) { Debug.Log("Level '" + name + "' couldn't be loaded"); return; }
			Engine.RequestLoad(i, frames);
		}
		public static AsyncOperation LoadLevelAsync(int index) { LoadLevel(index, 1); return new AsyncOperation(); }
		public static AsyncOperation LoadLevelAsync(string name) { LoadLevel(name, 1); return new AsyncOperation(); }
		public static void Quit() { Engine.QuitRequested = true; }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, object> Values = new SortedDictionary<string, object>(StringComparer.Ordinal);
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float defaultValue) { object v; return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { Values.Remove(key); }
		public static void DeleteAll() { Values.Clear(); }
		public static void Save() { }
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
		public static int sleepTimeout;
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class SystemInfo
	{
		/// <summary>
		/// Fixed at false in this stub, so no gyroscope is ever reported, where Unity reports what
		/// the device has.
		/// </summary>
		public static bool supportsGyroscope { get { return false; } }
		public static string deviceUniqueIdentifier { get { return "stand-in-device"; } }
	}

	public enum KeyCode { None, Escape, Menu, LeftArrow, RightArrow, UpArrow, DownArrow, Space, Return }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum iPhoneTouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
		public int fingerId;
		public int tapCount;
	}

	public struct iPhoneTouch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public iPhoneTouchPhase phase;
		public int fingerId;
		public int tapCount;
	}

	public class Gyroscope
	{
		public bool enabled;
		public Quaternion attitude = Quaternion.identity;
	}

	// One pointer driven by the host (screen pixels, y up as in Unity), keys and tilt.
	public static class Input
	{
		public static Vector3 acceleration;
		public static readonly Gyroscope gyro = new Gyroscope();
		public static float scrollWheel;

		// Host side: where the pointer is and whether it is held, and keys pressed this frame.
		public static Vector2 pointer;
		public static bool pointerHeld;
		public static readonly List<string> keysPressed = new List<string>();

		static Vector2 lastPointer, frameDelta;
		static bool wasHeld, down, up;
		static string[] keysDown = new string[0];

		internal static void BeginFrame()
		{
			down = pointerHeld && !wasHeld;
			up = !pointerHeld && wasHeld;
			frameDelta = pointer - lastPointer;
			lastPointer = pointer;
			wasHeld = pointerHeld;
			keysDown = keysPressed.ToArray();
			keysPressed.Clear();
		}

		public static Vector3 mousePosition { get { return new Vector3(pointer.x, pointer.y, 0); } }
		internal static bool MouseDownThisFrame { get { return down; } }
		internal static bool MouseUpThisFrame { get { return up; } }
		internal static bool Held { get { return wasHeld; } }
		internal static Vector2 Delta { get { return frameDelta; } }

		/// <summary>
		/// Only button 0, the host's single pointer, can be held. Unity also reports the right and
		/// middle buttons.
		/// </summary>
		public static bool GetMouseButton(int b) { return b == 0 && wasHeld; }
		public static bool GetMouseButtonDown(int b) { return b == 0 && down; }
		public static bool GetMouseButtonUp(int b) { return b == 0 && up; }
		public static bool GetButton(string name) { return name == "Fire1" && wasHeld; }
		public static bool GetButtonDown(string name) { return name == "Fire1" && down; }
		public static bool GetButtonUp(string name) { return name == "Fire1" && up; }

		public static float GetAxis(string name)
		{
			switch (name)
			{
				case "Mouse X": return frameDelta.x * 0.1f;
				case "Mouse Y": return frameDelta.y * 0.1f;
				case "Mouse ScrollWheel": return scrollWheel;
				// Unity smooths these axes and maps them to more keys. Here the value jumps
				// straight to -1, 0 or 1, and because GetKey only sees keys pressed this frame, it
				// is non-zero for one frame per press.
				case "Horizontal": return (GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) ? 1 : 0);
				case "Vertical": return (GetKey(KeyCode.UpArrow) ? 1 : 0) - (GetKey(KeyCode.DownArrow) ? 1 : 0);
			}
			return 0;
		}

		public static bool GetKeyDown(string name) { return keysDown.Any(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase)); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(key.ToString()) || GetKeyDown(KeyName(key)); }
		/// <summary>
		/// Unity's GetKey stays true on every frame a key is held. This stub has only per-frame
		/// presses from the host, so GetKey is true just on the frame of the press, like
		/// GetKeyDown.
		/// </summary>
		public static bool GetKey(string name) { return GetKeyDown(name); }
		public static bool GetKey(KeyCode key) { return GetKeyDown(key); }

		static string KeyName(KeyCode key)
		{
			switch (key)
			{
				case KeyCode.LeftArrow: return "left";
				case KeyCode.RightArrow: return "right";
				case KeyCode.UpArrow: return "up";
				case KeyCode.DownArrow: return "down";
				case KeyCode.Escape: return "escape";
			}
			return key.ToString().ToLowerInvariant();
		}

		// The held pointer is one touch, and also on the frame it is let go.
		public static int touchCount { get { return wasHeld || up ? 1 : 0; } }
		public static Touch GetTouch(int index)
		{
			TouchPhase p = down ? TouchPhase.Began : up ? TouchPhase.Ended : frameDelta.magnitude > 0 ? TouchPhase.Moved : TouchPhase.Stationary;
			return new Touch { position = pointer, deltaPosition = frameDelta, phase = p, tapCount = 1 };
		}
	}

	public static class iPhoneInput
	{
		public static int touchCount { get { return Input.touchCount; } }
		public static iPhoneTouch GetTouch(int index)
		{
			Touch t = Input.GetTouch(index);
			return new iPhoneTouch { position = t.position, deltaPosition = t.deltaPosition, phase = (iPhoneTouchPhase)(int)t.phase, tapCount = t.tapCount };
		}
		public static Vector3 acceleration { get { return Input.acceleration; } }
	}
}
