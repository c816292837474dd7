// The host's part: a console player. It loads the build's first scene, reads input lines from standard
// input and drives the engine stand-in's frame loop, printing scene loads, dialogs, requests, sounds,
// script errors and, on request, what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

	public static int Main(string[] args)
	{
		Engine.Verbose = Environment.GetEnvironmentVariable("VERBOSE") == "1";
		AudioSource.Started = clip => Console.WriteLine("sound: " + clip);
		Scenes.Register();
		Engine.LoadNow(0);
		Frames(1);
		string line;
		// Reading stops at the end of input or as soon as a frame requests quit; any lines left
		// unread are ignored.
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			// Blank lines and lines starting with "#" are skipped without being echoed.
			if (w.Length == 0 || w[0].StartsWith("#")) continue;
			Console.WriteLine("> " + line.Trim());
			// A bad number or a missing argument prints "? " plus the raw line, and reading goes
			// on.
			try { Run(w); }
			catch (FormatException) { Console.WriteLine("? " + line); }
			catch (IndexOutOfRangeException) { Console.WriteLine("? " + line); }
		}
		if (Engine.QuitRequested) Console.WriteLine("quit");
		return 0;
	}

	static void Run(string[] w)
	{
		switch (w[0])
		{
			// The seconds are divided by the frame step and rounded to whole frames, so a wait
			// under half a step runs no frame.
			case "wait": Frames((int)Math.Round(float.Parse(w[1], Inv) / Engine.FrameStep)); break;
			case "press": Point(w, 1); Input.pointerHeld = true; Frames(1); break;
			case "move": Point(w, 1); Frames(1); break;
			case "release": Input.pointerHeld = false; Frames(1); break;
			// The pointer is held for one frame and released on the next, so a tap runs two
			// frames.
			case "tap": Point(w, 1); Input.pointerHeld = true; Frames(1); Input.pointerHeld = false; Frames(1); break;
			case "key": Input.keysPressed.Add(w[1]); Frames(1); break;
			// Only sets the tilt; it takes effect on the next command that runs frames.
			case "tilt": Input.acceleration = new Vector3(float.Parse(w[1], Inv), float.Parse(w[2], Inv), float.Parse(w[3], Inv)); break;
			case "screen": Screen_(); break;
			case "prefs":
				foreach (var p in PlayerPrefs.Values) Console.WriteLine("pref: " + p.Key + " = " + p.Value);
				break;
			default: Console.WriteLine("? " + string.Join(" ", w)); break;
		}
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n && !Engine.QuitRequested; i++) Engine.Frame();
	}

	// Screen pixels from the top left, or the name of a scene object projected through the main camera.
	static void Point(string[] w, int at)
	{
		float x, y;
		// Two numbers after the command are read as pixels; otherwise the word is taken as an
		// object name, so "press 10" looks up an object called "10".
		if (w.Length > at + 1 && float.TryParse(w[at], NumberStyles.Float, Inv, out x) && float.TryParse(w[at + 1], NumberStyles.Float, Inv, out y))
		{
			// The y is flipped to a bottom origin: at height 480, y 100 becomes 380.
			Input.pointer = new Vector2(x, Screen.height - y);
			return;
		}
		GameObject g = GameObject.Find(w[at]);
		Camera cam = Camera.main;
		// If the object or the main camera is missing, the pointer keeps its last position.
		if (g == null || cam == null) { Console.WriteLine("no object " + w[at]); return; }
		Vector3 s = cam.WorldToScreenPoint(g.transform.position);
		Input.pointer = new Vector2(s.x, s.y);
	}

	static void Screen_()
	{
		foreach (GUI.Drawn d in GUI.LastFrame)
			Console.WriteLine(string.Format(Inv, "{0} {1:F0},{2:F0} {3:F0}x{4:F0}: {5}", d.kind, d.rect.x, d.rect.y, d.rect.width, d.rect.height, (d.text ?? "").Replace("\n", "\\n")));
		foreach (TextMesh t in UnityEngine.Object.FindObjectsOfType(typeof(TextMesh)).Cast<TextMesh>())
		{
			Renderer r = t.renderer;
			// Text meshes with a disabled renderer or empty text are skipped; one with no renderer
			// counts as shown.
			if ((r == null || r.enabled) && t.text != "") Console.WriteLine("text " + t.name + ": " + t.text.Replace("\n", "\\n"));
		}
	}
}
