// Plain stand-in for the Unity 4 engine's renderers, materials, textures (blank named placeholders),
// text meshes, animation states and audio sources: they keep their state for the scripts and the host.
// Not a renderer and not a sound device.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width = 1, height = 1;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(string name) { this.name = name; }
	}

	public class Font : Object
	{
		public Font(string name) { this.name = name; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public Vector2 mainTextureOffset;
		public Material(string name) { this.name = name; }
		public Material(Material source)
		{
			name = source.name; color = source.color; mainTexture = source.mainTexture;
			mainTextureScale = source.mainTextureScale; mainTextureOffset = source.mainTextureOffset;
		}
		/// <summary>
		/// The property name is ignored and the main texture's offset is always set, where Unity
		/// sets the offset of the named texture.
		/// </summary>
		public void SetTextureOffset(string propertyName, Vector2 offset) { mainTextureOffset = offset; }
	}

	public static class RenderSettings
	{
		public static bool fog;
		public static Color fogColor;
		public static float fogDensity;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
		Material own;

		// The renderer's own copy, made on the first read.
		public Material material
		{
			get
			{
				if (own == null) own = sharedMaterial == null ? new Material("Default") : new Material(sharedMaterial);
				return own;
			}
			set { own = value; sharedMaterial = value; }
		}
		/// <summary>
		/// Unity returns every material of the renderer. This stub holds one, so the getter gives a
		/// one-element array and the setter keeps only the first element.
		/// </summary>
		public Material[] materials { get { return new[] { material }; } set { if (value.Length > 0) material = value[0]; } }

		internal override Component CloneComponent()
		{
			Renderer r = (Renderer)base.CloneComponent();
			r.own = null;
			return r;
		}
	}

	public class MeshRenderer : Renderer { }

	// Keeps its points for the host to read.
	public class LineRenderer : Renderer
	{
		public List<Vector3> positions = new List<Vector3>();
		public float startWidth, endWidth;
		public void SetVertexCount(int count)
		{
			while (positions.Count < count) positions.Add(Vector3.zero);
			if (positions.Count > count) positions.RemoveRange(count, positions.Count - count);
		}
		public void SetPosition(int index, Vector3 position) { if (index >= 0 && index < positions.Count) positions[index] = position; }
		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }

		internal override Component CloneComponent()
		{
			LineRenderer l = (LineRenderer)base.CloneComponent();
			l.positions = new List<Vector3>(positions);
			return l;
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Font font;
		public Color color = Color.white;
	}

	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum AnimationBlendMode { Blend, Additive }
	public enum PlayMode { StopSameLayer, StopAll }

	public class AnimationState
	{
		public string name;
		public float speed = 1;
		public float normalizedTime;
		public float length = 1;
		public int layer;
		public float weight = 1;
		public bool enabled;
		public WrapMode wrapMode;
		public AnimationBlendMode blendMode;
		public float time { get { return normalizedTime * length; } set { normalizedTime = value / length; } }
		// The clip's curves, given by the host's scene data: poses the objects for a normalized time.
		public Action<float> curve;
	}

	// One state per clip name, made on first use; a playing state moves by speed x deltaTime over a 1 s clip.
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public WrapMode wrapMode;
		public string clip;
		public bool playAutomatically = true;

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name, wrapMode = wrapMode };
				return s;
			}
		}

		public bool Play() { return clip != null && Play(clip); }
		public bool Play(string name) { return Play(name, PlayMode.StopSameLayer); }
		/// <summary>
		/// Any name gets a state and the call returns true, where Unity returns false when there is
		/// no clip of that name to play.
		/// </summary>
		public bool Play(string name, PlayMode mode)
		{
			AnimationState s = this[name];
			foreach (AnimationState o in states.Values)
				if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) o.enabled = false;
			s.enabled = true;
			return true;
		}
		public void CrossFade(string name) { Play(name); }
		/// <summary>
		/// The fade length is ignored: the new state starts at once and the others stop as in Play,
		/// where Unity blends them over fadeLength seconds.
		/// </summary>
		public void CrossFade(string name, float fadeLength) { Play(name); }
		public void CrossFade(string name, float fadeLength, PlayMode mode) { Play(name, mode); }
		public void Stop() { foreach (AnimationState s in states.Values) { s.enabled = false; s.normalizedTime = 0; } }
		public void Stop(string name) { AnimationState s = this[name]; s.enabled = false; s.normalizedTime = 0; }
		public bool IsPlaying(string name) { AnimationState s; return states.TryGetValue(name, out s) && s.enabled; }
		public bool isPlaying { get { return states.Values.Any(s => s.enabled); } }

		// Time runs on in a looping or clamped state; a state that plays once stops and rewinds at its end.
		internal void Advance(float dt)
		{
			foreach (AnimationState s in states.Values.Where(s => s.enabled).ToList())
			{
				s.normalizedTime += s.speed * dt / s.length;
				WrapMode w = s.wrapMode == WrapMode.Default ? wrapMode : s.wrapMode;
				if ((w == WrapMode.Once || w == WrapMode.Default) && (s.normalizedTime > 1 || s.normalizedTime < 0)) { s.enabled = false; s.normalizedTime = 0; }
			}
		}

		internal void Sample()
		{
			foreach (AnimationState s in states.Values.Where(s => s.enabled && s.curve != null).ToList()) s.curve(s.normalizedTime);
		}

		internal override Component CloneComponent()
		{
			Animation a = (Animation)base.CloneComponent();
			a.states = states.ToDictionary(p => p.Key, p => new AnimationState
			{
				name = p.Value.name, speed = p.Value.speed, normalizedTime = p.Value.normalizedTime, length = p.Value.length,
				layer = p.Value.layer, weight = p.Value.weight, enabled = p.Value.enabled, wrapMode = p.Value.wrapMode, blendMode = p.Value.blendMode, curve = p.Value.curve
			});
			return a;
		}
	}

	public class AudioClip : Object
	{
		public float length = 1;
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	// Plays for the clip's length; each start is told to the host.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool playOnAwake;
		float left;
		public static Action<string> Started = name => { };

		public bool isPlaying { get { return left > 0; } }
		public void Play()
		{
			left = clip ? (loop ? float.MaxValue : clip.length) : 0;
			if (clip) Started(clip.name);
		}
		public void Stop() { left = 0; }
		public void PlayOneShot(AudioClip c) { if (c) Started(c.name); }
		public static void PlayClipAtPoint(AudioClip c, Vector3 position) { if (c) Started(c.name); }
		public static void PlayClipAtPoint(AudioClip c, Vector3 position, float volume) { if (c) Started(c.name); }
		internal void Advance(float dt) { if (left > 0) left -= dt; }
	}
}
