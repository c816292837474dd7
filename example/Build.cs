// Helpers the scene builders use to make objects in code, with blank named placeholder art.
using System;
using UnityEngine;

public static class Build
{
	/// <summary>
	/// Only a non-null tag is applied. The parent is set before the position, and
	/// transform.position is in world space, so the object lands at the given world point whatever
	/// its parent.
	/// </summary>
	public static GameObject Obj(string name, Vector3 position, Transform parent = null, string tag = null)
	{
		GameObject g = new GameObject(name);
		if (tag != null) g.tag = tag;
		if (parent != null) g.transform.parent = parent;
		g.transform.position = position;
		return g;
	}

	/// <summary>
	/// Packs x, y and z into a Vector3 and defers to the overload above, so both overloads give the
	/// same result.
	/// </summary>
	public static GameObject Obj(string name, float x, float y, float z, Transform parent = null, string tag = null)
	{
		return Obj(name, new Vector3(x, y, z), parent, tag);
	}

	// An object with a renderer (and a placeholder material of the same name).
	public static GameObject Shown(string name, Vector3 position, Transform parent = null, string tag = null)
	{
		GameObject g = Obj(name, position, parent, tag);
		// The material gets the object's own name, so Shown("tree", ...) yields a renderer whose
		// material is also called "tree".
		g.AddComponent<MeshRenderer>().sharedMaterial = Mat(name);
		return g;
	}

	/// <summary>
	/// By default the box is solid; pass true for a trigger.
	/// </summary>
	public static BoxCollider Box(GameObject g, Vector3 size, bool trigger = false)
	{
		BoxCollider c = g.AddComponent<BoxCollider>();
		c.size = size;
		c.isTrigger = trigger;
		return c;
	}

	public static SphereCollider Sphere(GameObject g, float radius, bool trigger = false)
	{
		SphereCollider c = g.AddComponent<SphereCollider>();
		c.radius = radius;
		c.isTrigger = trigger;
		return c;
	}

	/// <summary>
	/// The defaults give a kinematic body without gravity, which only code moves; Body(g, true,
	/// false) gives one that falls and is pushed by hits.
	/// </summary>
	public static Rigidbody Body(GameObject g, bool gravity = false, bool kinematic = true)
	{
		Rigidbody r = g.AddComponent<Rigidbody>();
		r.useGravity = gravity;
		r.isKinematic = kinematic;
		return r;
	}

	/// <summary>
	/// The default tag is "MainCamera", which is the tag Unity's Camera.main looks for. The
	/// rotation is applied from Euler angles after Obj has placed the object.
	/// </summary>
	public static Camera Cam(string name, Vector3 position, Vector3 euler, Transform parent = null, string tag = "MainCamera")
	{
		GameObject g = Obj(name, position, parent, tag);
		g.transform.rotation = Quaternion.Euler(euler);
		return g.AddComponent<Camera>();
	}

	public static TextMesh Text(string name, Vector3 position, Transform parent, string text = "")
	{
		// Shown gives the text a renderer and a material of the same name; the text starts empty
		// unless one is passed.
		GameObject g = Shown(name, position, parent);
		TextMesh t = g.AddComponent<TextMesh>();
		t.text = text;
		return t;
	}

	public static Animation Anim(GameObject g)
	{
		return g.AddComponent<Animation>();
	}

	public static AudioSource Audio(GameObject g, string clip, float length = 0.5f)
	{
		AudioSource a = g.AddComponent<AudioSource>();
		// The clip takes the given name and length, 0.5 by default.
		a.clip = Clip(clip, length);
		return a;
	}

	public static Texture2D Tex(string name) { return new Texture2D(name); }
	/// <summary>
	/// Names are the base name plus the index, so Texs("star", 2) gives "star0" and "star1". A
	/// count of 0 gives an empty array, and a negative count throws.
	/// </summary>
	public static Texture2D[] Texs(string name, int count)
	{
		Texture2D[] t = new Texture2D[count];
		for (int i = 0; i < count; i++) t[i] = Tex(name + i);
		return t;
	}
	public static Material Mat(string name) { return new Material(name); }
	public static Material[] Mats(string name, int count)
	{
		Material[] m = new Material[count];
		for (int i = 0; i < count; i++) m[i] = Mat(name + i);
		return m;
	}
	public static Font Font(string name) { return new Font(name); }
	/// <summary>
	/// There is no base name here: the fonts are always "font0" up to "font" plus count minus 1.
	/// </summary>
	public static Font[] Fonts(int count)
	{
		Font[] f = new Font[count];
		for (int i = 0; i < count; i++) f[i] = Font("font" + i);
		return f;
	}
	public static AudioClip Clip(string name, float length = 0.5f) { return new AudioClip(name, length); }
	public static GUIStyle Style() { return new GUIStyle(); }

	// The tutorial notebook with room for its 76 tips; the scene's own objects are set by its builder.
	public static tutorial Tutorial(Transform parent = null)
	{
		tutorial t = Obj("tutorial", Vector3.zero, parent).AddComponent<tutorial>();
		// Both 76-slot arrays start with every entry null.
		t.text = new string[76];
		t.Symbol = new Texture2D[76];
		// Four numbered arrows, "arrow0" to "arrow3", which are separate from the single "arrow"
		// texture set two lines below.
		t.arrows = Texs("arrow", 4);
		t.book = Tex("book");
		t.arrow = Tex("arrow");
		return t;
	}

	// The options overlay with its on and off pictures.
	public static optionMenu Options()
	{
		optionMenu o = Alone<optionMenu>("options");
		o.gyroOn = Tex("gyroOn");
		o.gyroOff = Tex("gyroOff");
		o.soundOn = Tex("soundOn");
		o.soundOff = Tex("soundOff");
		return o;
	}

	// A script added to a new object, for scripts that sit alone.
	public static T Alone<T>(string name, Transform parent = null) where T : Component
	{
		// The new object sits at the origin.
		return Obj(name, Vector3.zero, parent).AddComponent<T>();
	}
}
