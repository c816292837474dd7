// Scenes 114..116, the bonus levels a raven hit leads to: the tutorial's intro, whose last tip starts
// a 30 second run. Summer: pipes run at the hedgehog along +z and a swipe moves it between three lanes
// (x -15, 0, 15); the first pipe carries crossbars in both side lanes. Desert: the hedgehog runs at
// the bottom of a pipe that a drag turns about z in 60 degree steps; crossbars sit at 60, 180 and 300
// degrees of the first pipe. Winter: a side view of a turning snow wheel that brings icicles, boxes and
// balloons over the top; a tap jumps.
using System;
using UnityEngine;

public static partial class Scenes
{
	// The hedgehog of the lanes and the pipe: the crossbars look for "ezis(Clone)".
	static GameObject BonusHedgehog(Vector3 at)
	{
		GameObject hog = Build.Shown("ezis(Clone)", at);
		Build.Sphere(hog, 1);
		Build.Anim(hog);
		return hog;
	}

	// What every bonus level has: "Camera" with the loading picture, the countdown and its stars, the
	// game clock, the bounds, and the tutorial's links to them.
	static TimeCounter BonusCommon(tutorial tut, GameObject hedgehog, Vector3 camAt, Vector3 camEuler)
	{
		GameObject cam = Build.Cam("Camera", camAt, camEuler).gameObject;
		loading load = cam.AddComponent<loading>();
		load.levelLS = Build.Tex("loading");
		load.tut = tut;
		load.enabled = false;
		TimeCounter timer = cam.AddComponent<TimeCounter>();
		timer.enabled = false;
		starsEffect stars = cam.AddComponent<starsEffect>();
		stars.zvjozdockha = Build.Texs("star", 2);
		stars.enabled = false;
		timer.zvaigznes = stars;
		timer.hedgehog = hedgehog;
		timer.winTexture = Build.Tex("bonusWin");
		timer.losTexture = Build.Tex("bonusLost");
		timer.tapAnywhere = Build.Tex("tapAnywhere");
		GameTime clock = Build.Alone<GameTime>("GameTime");
		clock.enabled = false;
		Build.Box(Build.Obj("bonusLimits", 0, -300, 0), new Vector3(400, 10, 400), true).gameObject.AddComponent<bonusLimits>();
		tut.timer = timer;
		tut.TimeCounter = clock;
		return timer;
	}

	// The pipes, 100 long, one after another from z 10; each runs at -z until the relocate point at
	// z -60 sends it back to the spawn point. Crossbars (trigger, script T) and a reset point ride on
	// them; the first pipe's crossbars are at the given local positions.
	static Transform[] Pipes<T>(Transform parent, int count, float y, Vector3[] crossbars) where T : MonoBehaviour
	{
		GameObject spawn = Build.Obj("Trubu_spawn_point", 0, y, 60 + 100 * count, parent);
		Build.Box(Build.Obj("Trubu_relokate_point", 0, y, -60), new Vector3(4, 4, 1));
		Transform[] pipes = new Transform[count];
		for (int i = 0; i < count; i++)
		{
			GameObject pipe = Build.Shown("truba" + i, new Vector3(0, y, 60 + 100 * i), parent);
			Build.Box(pipe, new Vector3(2, 2, 100));
			Build.Body(pipe);
			pipe.AddComponent<trubuStumejs>().enabled = false;
			pipe.GetComponent<trubuStumejs>().spawnPoint = spawn;
			if (i == 0)
				foreach (Vector3 at in crossbars)
				{
					GameObject bar = Build.Shown("Skersliem", Vector3.zero, pipe.transform);
					bar.transform.localPosition = at;
					Build.Box(bar, new Vector3(8, 6, 4), true);
					bar.AddComponent<T>();
				}
			GameObject reset = Build.Obj("reset_point" + (i + 1), Vector3.zero, pipe.transform);
			reset.transform.localPosition = new Vector3(0, 0, -45);
			Build.Box(reset, new Vector3(40, 40, 2), true);
			reset.AddComponent<Spaw_skersli_vacamie>();
			pipes[i] = pipe.transform;
		}
		Radi_jaunu_trubu maker = Build.Alone<Radi_jaunu_trubu>("Radi_jaunu_trubu");
		maker.truba = pipes[0].gameObject;
		maker.spawnPoint = spawn.transform.position;
		return pipes;
	}

	// 114: three lanes on pipes below the hedgehog.
	static void BonusSummer()
	{
		tutorial tut = Build.Tutorial();
		GameObject hog = BonusHedgehog(Vector3.zero);
		Kustiba_ezim_bonuss_vasara lanes = hog.AddComponent<Kustiba_ezim_bonuss_vasara>();
		lanes.enabled = false;
		tut.eza_kustiba = lanes;
		BonusCommon(tut, hog, new Vector3(0, 15, -40), new Vector3(15, 0, 0));
		tut.trubas = Pipes<Skersliem_vasara_easy>(null, 4, -5, new[] { new Vector3(-15, 5, 0), new Vector3(15, 5, 0) });
	}

	// 115: the hedgehog at the bottom of the pipe, which turns as one object tagged "truba".
	static void BonusDesert()
	{
		tutorial tut = Build.Tutorial();
		GameObject hog = BonusHedgehog(new Vector3(0, -10, 0));
		RoteTrubu turn = hog.AddComponent<RoteTrubu>();
		turn.enabled = false;
		tut.desertRot = turn;
		BonusCommon(tut, hog, new Vector3(0, -4, -30), new Vector3(10, 0, 0));
		GameObject truba = Build.Obj("trubas", Vector3.zero, null, "truba");
		Vector3[] bars = new Vector3[3];
		for (int i = 0; i < 3; i++) bars[i] = Quaternion.Euler(0, 0, 60 + 120 * i) * new Vector3(0, -10, 0);
		tut.trubas = Pipes<Skersliem>(truba.transform, 5, 0, bars);
	}

	// 116: a snow wheel of radius 100 turning under the hedgehog "ezis"; objects spawn 20 degrees to
	// the left of its top and the wheel carries them over it.
	static void BonusWinter()
	{
		tutorial tut = Build.Tutorial();
		GameObject hog = Build.Obj("ezis", new Vector3(0, 0.9f, 0));
		Build.Sphere(hog, 1);
		Rigidbody body = Build.Body(hog, false, false);
		body.drag = 5;
		Animation hogAnim = Build.Anim(hog);
		hogAnim.wrapMode = WrapMode.Loop;
		// The run cycle keeps the hedgehog on the snow: the stand-in has no collision response.
		hogAnim["forward"].curve = t => { if (hog && hog.transform.position.y < 0.9f) hog.transform.position = new Vector3(0, 0.9f, 0); };
		hog.AddComponent<bonus_collision>();
		Build.Sphere(Build.Obj("bomb", new Vector3(0, 0.9f, 0), hog.transform), 0.6f);
		GameObject[] parts = { Build.Shown("body", new Vector3(0, 0.9f, 0), hog.transform), Build.Shown("spikes", new Vector3(0, 0.9f, 0), hog.transform), Build.Shown("armor", new Vector3(0, 0.9f, 0), hog.transform) };
		TimeCounter timer = BonusCommon(tut, hog, new Vector3(0, 5, -60), Vector3.zero);

		// The wheel turns; the snow the hedgehog lands on is a still box at its top (a turning
		// collider's box would grow with the turn).
		GameObject ground = Build.Shown("ground", new Vector3(0, -100, 0), null, "ground");
		Build.Box(Build.Obj("snow", new Vector3(0, -5, 0), null, "ground"), new Vector3(20, 10, 20));
		Quaternion left = Quaternion.Euler(0, 0, 20);
		GameObject obstacleSpawn = Build.Obj("spawn_obstacles", new Vector3(0, -100, 0) + left * new Vector3(0, 101, 0));
		obstacleSpawn.transform.rotation = left;
		GameObject baloonSpawn = Build.Obj("spawn_baloons", new Vector3(0, -100, 0) + left * new Vector3(0, 130, 0));

		// Two icicles (a hit loses) and two boxes that a hit breaks.
		GameObject pieces = BoxPieces();
		GameObject[] obstacles = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject o = Build.Shown(i < 2 ? "StoneGroup006" : "kaste", Vector3.zero);
			Build.Box(o, new Vector3(2, 2, 2));
			if (i < 2) Build.Body(o);
			else o.AddComponent<kaste_pieces>().pieces = pieces.transform;
			obstacles[i] = Engine.Prefab(o);
		}
		// Five balloons that a jump pops, and a raven that a jump must not touch.
		GameObject konfetti = Engine.Prefab(Build.Shown("konfetti", Vector3.zero));
		GameObject[] baloons = new GameObject[6];
		for (int i = 0; i < 5; i++)
		{
			GameObject b = Build.Obj("baloon", Vector3.zero);
			Build.Sphere(b, 0.5f, true);
			BalloonParticleExplozion pop = b.AddComponent<BalloonParticleExplozion>();
			pop.balloon = Build.Shown("baloonModel", Vector3.zero, b.transform);
			pop.balloonExpl = Build.Shown("baloonExpl", Vector3.zero, b.transform);
			Build.Anim(pop.balloonExpl);
			pop.explosion = konfetti;
			baloons[i] = Engine.Prefab(b);
		}
		GameObject varna = Build.Shown("varna", Vector3.zero);
		Build.Box(varna, Vector3.one);
		Build.Anim(varna);
		baloons[5] = Engine.Prefab(varna);

		bonusLEvel_z run = timer.gameObject.AddComponent<bonusLEvel_z>();
		run.enabled = false;
		run.hedgehog = hog.transform;
		run.ground = ground.transform;
		run.horizont = Build.Shown("horizont", new Vector3(0, -100, 300)).transform;
		run.ezis_parts = parts;
		run.obstackles = obstacles;
		run.spawns = new[] { baloonSpawn, obstacleSpawn };
		run.baloons = baloons;
		run.transparent = Build.Mat("transparent");
		run.originalMat = Build.Mat("hedgehog");
		run.hedgehogArmor = Build.Mat("armor");
		tut.bonusZiema = run;
	}
}
