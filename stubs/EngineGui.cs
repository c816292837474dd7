// Plain stand-in for the Unity 4 immediate-mode GUI (GUI, GUIStyle, Event): OnGUI runs for the frame's
// input event, Layout and Repaint, and what Repaint draws is recorded for the host to print. Not a renderer.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum EventType { MouseDown, MouseUp, MouseDrag, KeyDown, KeyUp, Repaint, Layout, Used, Ignore }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public class Event
	{
		public static Event current = new Event { type = EventType.Repaint };
		public EventType type;
		public Vector2 mousePosition;
		public int button;
		public bool isMouse { get { return type == EventType.MouseDown || type == EventType.MouseUp || type == EventType.MouseDrag; } }
		public void Use() { type = EventType.Used; }
	}

	[Serializable]
	public class GUIStyleState
	{
		public Color textColor = Color.black;
		public Texture2D background;
	}

	[Serializable]
	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public Font font;
		public int fontSize;
		public FontStyle fontStyle;
		public TextAnchor alignment;
		public bool wordWrap;
		public Vector2 contentOffset;
		public GUIStyle() { }
		public GUIStyle(GUIStyle other)
		{
			normal = other.normal; hover = other.hover; active = other.active; font = other.font; fontSize = other.fontSize;
			fontStyle = other.fontStyle; alignment = other.alignment; wordWrap = other.wordWrap; contentOffset = other.contentOffset;
		}
	}

	public class GUIContent
	{
		public string text;
		public Texture image;
		public GUIContent(string text) { this.text = text; }
	}

	public static class GUI
	{
		// One drawn item of the last Repaint: depth, kind, rect and its text or texture name.
		public struct Drawn
		{
			public int depth;
			public string kind;
			public Rect rect;
			public string text;
		}

		public static int depth;
		public static Color color = Color.white;
		public static bool enabled = true;
		public static readonly List<Drawn> LastFrame = new List<Drawn>();
		static readonly List<Drawn> drawing = new List<Drawn>();
		static readonly Dictionary<MonoBehaviour, int> depths = new Dictionary<MonoBehaviour, int>();

		internal static void RunFrame()
		{
			List<MonoBehaviour> scripts = Engine.GuiScripts();
			Vector2 mouse = new Vector2(Input.pointer.x, Screen.height - Input.pointer.y);
			// Only a mouse down, up or drag is ever sent to OnGUI here, at most one per frame;
			// Unity also delivers KeyDown and KeyUp events, which never arrive in this stub.
			EventType? input = Input.MouseDownThisFrame ? EventType.MouseDown : Input.MouseUpThisFrame ? EventType.MouseUp
				: Input.Held && Input.Delta.magnitude > 0 ? EventType.MouseDrag : (EventType?)null;
			Func<MonoBehaviour, int> order = mb => { int d; return depths.TryGetValue(mb, out d) ? d : 0; };
			if (input.HasValue)
			{
				Pass(scripts, EventType.Layout, mouse);
				Pass(scripts.OrderBy(order).ToList(), input.Value, mouse);
			}
			else Pass(scripts, EventType.Layout, mouse);
			drawing.Clear();
			Pass(scripts.OrderByDescending(order).ToList(), EventType.Repaint, mouse);
			LastFrame.Clear();
			LastFrame.AddRange(drawing.Select((d, i) => new { d, i }).OrderByDescending(x => x.d.depth).ThenBy(x => x.i).Select(x => x.d));
			Event.current = new Event { type = EventType.Repaint, mousePosition = mouse };
		}

		static void Pass(List<MonoBehaviour> scripts, EventType type, Vector2 mouse)
		{
			Event.current = new Event { type = type, mousePosition = mouse };
			foreach (MonoBehaviour mb in scripts)
			{
				if (mb.destroyed || !mb.enabled || !mb.gameObject.activeInHierarchy) continue;
				if (Event.current.type == EventType.Used) Event.current = new Event { type = EventType.Used, mousePosition = mouse };
				depth = 0;
				color = Color.white;
				Camera.current = Camera.main;
				Engine.Call(mb, "OnGUI", null);
				Camera.current = null;
				depths[mb] = depth;
			}
		}

		static void Record(string kind, Rect r, string text)
		{
			if (Event.current.type == EventType.Repaint) drawing.Add(new Drawn { depth = depth, kind = kind, rect = r, text = text });
		}

		static string NameOf(Texture t) { return t ? t.name : "(none)"; }

		public static void DrawTexture(Rect r, Texture image) { Record("texture", r, NameOf(image)); }
		/// <summary>
		/// The scale mode, alpha blend and aspect arguments are ignored in this stub, while Unity
		/// uses them to fit the texture in the rect.
		/// </summary>
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode) { Record("texture", r, NameOf(image)); }
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode, bool alphaBlend) { Record("texture", r, NameOf(image)); }
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode, bool alphaBlend, float aspect) { Record("texture", r, NameOf(image)); }

		public static void Label(Rect r, string text) { Record("label", r, text); }
		/// <summary>
		/// The style is ignored here and in every overload below that takes one; Unity draws the
		/// control with it.
		/// </summary>
		public static void Label(Rect r, string text, GUIStyle style) { Record("label", r, text); }
		public static void Label(Rect r, Texture image) { Record("texture", r, NameOf(image)); }
		public static void Label(Rect r, Texture image, GUIStyle style) { Record("texture", r, NameOf(image)); }

		public static void Box(Rect r, string text) { Record("box", r, text); }
		public static void Box(Rect r, string text, GUIStyle style) { Record("box", r, text); }
		public static void Box(Rect r, Texture image) { Record("texture", r, NameOf(image)); }
		public static void Box(Rect r, Texture image, GUIStyle style) { Record("texture", r, NameOf(image)); }

		// True on mouse-up inside its rect.
		public static bool Button(Rect r, string text) { return Button(r, text, null); }
		/// <summary>
		/// Any mouse-up inside the rect returns true here, even when the press began elsewhere or
		/// GUI.enabled is false; in Unity a disabled button never fires, and a button fires only
		/// for a press that started on it.
		/// </summary>
		public static bool Button(Rect r, string text, GUIStyle style)
		{
			Record("button", r, text);
			return Clicked(r);
		}
		public static bool Button(Rect r, Texture image) { return Button(r, image, null); }
		public static bool Button(Rect r, Texture image, GUIStyle style)
		{
			Record("button", r, NameOf(image));
			return Clicked(r);
		}

		// A press inside is the button's too (Unity's hot control): later scripts see it used.
		static bool Clicked(Rect r)
		{
			if (!r.Contains(Event.current.mousePosition)) return false;
			if (Event.current.type == EventType.MouseDown) Event.current.Use();
			if (Event.current.type != EventType.MouseUp) return false;
			Event.current.Use();
			return true;
		}
	}
}
