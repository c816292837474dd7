// Scene 1 "LevelSelection": the ring of twelve doors (ring number n opens scene n + 1), the three
// world posters, the options, the shop for the worlds' keys, the menu tips and the scenery that
// follows the world. Seen by "Camera" from (0,0,-10) looking +z; at 800x480 the centre door is at
// (400,260) and the drag strip "durvis" covers x 200..800, y 190..330.
using System;
using UnityEngine;

public static partial class Scenes
{
	static void LevelSelection()
	{
		Camera cam = Build.Cam("Camera", new Vector3(0, 0, -10), Vector3.zero);
		loading load = cam.gameObject.AddComponent<loading>();
		load.levelLS = Build.Tex("loading");
		load.enabled = false;

		// The ring: door i faces the camera after i steps; the "switch" clip turns it a full round,
		// looping so that it can be stepped both ways.
		GameObject ring = Build.Obj("doorsRing", 0, -1, 6);
		doors d = ring.AddComponent<doors>();
		Animation turn = Build.Anim(ring);
		turn["switch"].wrapMode = WrapMode.Loop;
		turn["switch"].curve = t => ring.transform.rotation = Quaternion.Euler(0, t * 360, 0);
		Build.Audio(ring, "door");
		d.kamera = cam;
		d.mm = new Transform[12];
		d.locks = new Transform[12];
		GameObject[] doorMeshes = new GameObject[12];
		for (int i = 0; i < 12; i++)
		{
			float a = (180 - 30 * i) * Mathf.Deg2Rad;
			Vector3 at = ring.transform.position + new Vector3(Mathf.Sin(a), 0, Mathf.Cos(a)) * 6;
			doorMeshes[i] = Build.Shown("door" + i, at, ring.transform);
			d.mm[i] = doorMeshes[i].transform;
			Build.Text("startmenu", at + new Vector3(0, 1.2f, -0.2f), d.mm[i]);
			d.locks[i] = Build.Text("lock" + i, at + new Vector3(0, 0.4f, -0.2f), d.mm[i], "locked").transform;
		}
		d.fontMaterials = Build.Mats("doorFont", 3);

		// Taps: the centre door nearest, the drag strip behind it (kept clear of the options).
		Build.Box(Build.Obj("Center", 0, -0.48f, 0), new Vector3(3.4f, 2.9f, 0.2f));
		Build.Box(Build.Obj("durvis", 2.89f, -0.58f, 2, null, "durvis"), new Vector3(17.3f, 4.04f, 0.2f));

		optionMenu options = Build.Options();

		tutorial tut = Build.Tutorial();
		load.tut = tut;

		worldSelection worlds = Build.Alone<worldSelection>("worlds");
		worlds.worldTexture = new[] { Build.Tex("summerPoster"), Build.Tex("desertPoster"), Build.Tex("winterPoster") };
		worlds.worldRect = new Rect[3];
		worlds.selectedWorld = new bool[3];

		shop veikals = Shop(Build.Obj("shop", Vector3.zero), cam, tut);
		veikals.pasaules = worlds;
		veikals.opcijas = options;
		veikals.durvis = d;

		worlds.veikals = veikals;
		worlds.opcijas = options;
		worlds.durvis = d;
		d.world_selection = worlds;
		d.opcijas = options;
		d.tut = tut;

		// Scenery that follows the world, and the menu hedgehog with its glasses and weather.
		level_change change = Build.Alone<level_change>("sceneryChanger");
		change.ground = Build.Shown("ground", new Vector3(0, -3, 10));
		change.tree = Build.Shown("tree", new Vector3(-8, 0, 14));
		change.igla = Build.Shown("igla", new Vector3(-8, 0, 14));
		change.arka = Build.Shown("arka", new Vector3(0, 1, 6));
		change.salmu_maaja = Build.Shown("salmu_maaja", new Vector3(8, 0, 14));
		change.doors = doorMeshes;
		change.horizons = new[] { Build.Shown("horizon0", new Vector3(-20, 0, 40)), Build.Shown("horizon1", new Vector3(20, 0, 40)) };
		change.groundM = Build.Mats("ground", 3);
		change.horizonsM = Build.Mats("horizon", 3);
		change.doorsM = Build.Mats("door", 3);
		change.arkasM = Build.Mats("arka", 3);

		GameObject hedgehog = Build.Shown("menuHedgehog", new Vector3(-4, -2, 2));
		Animation moves = Build.Anim(hedgehog);
		foreach (string clip in new[] { "blow", "forward", "tired", "freeze", "idle" }) moves[clip].wrapMode = WrapMode.Loop;
		levelAnimation anim = Build.Alone<levelAnimation>("levelAnim");
		anim.hedgehog = hedgehog;
		anim.glassesUp = Build.Shown("glassesUp", new Vector3(-4, -1.5f, 2), hedgehog.transform);
		anim.glassesDown = Build.Shown("glassesDown", new Vector3(-4, -1.7f, 2), hedgehog.transform);
		anim.glassesDown.renderer.enabled = false;
		anim.duststorm = Build.Shown("dust", new Vector3(0, 0, 4));
		anim.dustR = anim.duststorm.renderer;
		anim.dustR.enabled = false;
		anim.snowStorm = Build.Shown("snowStorm", new Vector3(0, 0, 4));
		anim.snowR = anim.snowStorm.renderer;
		anim.snowR.enabled = false;
		anim.snowStorm.AddComponent<snowDisabler>();
	}
}
