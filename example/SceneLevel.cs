// Scenes 2..113, the levels, from one builder: the sling under the level camera, the HUD, pause and
// shop, the targets, the raven, the scenery of the level's world and the end screen.
// World +z is down-range and +y up. A plain tap on the hedgehog shoots at speed 30 along path A;
// a sideways drag of 100 px turns the aim by 18 degrees (path B to the left, path C to the right).
using System;
using UnityEngine;

public static partial class Scenes
{
	// Where a shot is after t seconds with the aim turned by yaw degrees, at speed 30 (a tap) or 50
	// (a full pull).
	static Vector3 Path(float yaw, float t, float speed = 30)
	{
		Quaternion aim = Quaternion.Euler(-25, yaw, 0);
		Vector3 v = aim * Vector3.forward * speed - aim * Vector3.right * speed / 10;
		v.y = speed * Mathf.Sin(25 * Mathf.Deg2Rad);
		return new Vector3(0, 1, 0) + new Vector3(v.x, 0, v.z) * t + Vector3.up * (v.y * t - 4.905f * t * t);
	}

	static GameObject Target(string name, Vector3 at, Transform parent, bool trigger = true, string tag = null, float size = 3)
	{
		GameObject g = Build.Shown(name, at, parent, tag);
		Build.Box(g, new Vector3(size, size, size), trigger);
		return g;
	}

	// The prefab of a broken box's pieces, which fall and react to hits.
	static GameObject BoxPieces()
	{
		GameObject pieces = Build.Obj("pieces", Vector3.zero);
		for (int i = 0; i < 3; i++)
		{
			GameObject piece = Build.Shown("piece", new Vector3(i - 1, 0, 0), pieces.transform);
			Build.Body(piece, true, false);
			piece.AddComponent<piece_colision>();
		}
		return Engine.Prefab(pieces);
	}

	static void Level()
	{
		int s = Application.loadedLevel;
		int world = s >= 54 && s - 1 <= 82 ? 1 : s - 1 > 82 ? 2 : 0;
		tutorial tut = Build.Tutorial();

		// The sling first: its Update runs before the camera's score_system, so when a shot ends as the
		// round does, return_ezi's camera reset comes before the move to the end screen.
		GameObject gumija = Build.Obj("gumija41", new Vector3(0, 1, 0));

		// ---- the level camera with its HUD buttons ----
		Camera cam = Build.Cam("Main Camera", new Vector3(0, 12, 60), Vector3.zero);
		GameObject camObj = cam.gameObject;
		Build.Body(camObj);
		score_system score = camObj.AddComponent<score_system>();
		camera_idle idleCam = camObj.AddComponent<camera_idle>();
		idleCam.enabled = false;
		ezis_sounds sounds = camObj.AddComponent<ezis_sounds>();
		Build.Audio(camObj, "effects");
		sounds.baloonpop = Build.Clip("baloonpop");
		sounds.launch = Build.Clip("launch");
		sounds.fall = Build.Clip("fall");
		sounds.fall2 = Build.Clip("fall2");
		sounds.fall3 = Build.Clip("fall3");
		sounds.end_win = Build.Clip("end_win");
		sounds.end_lose = Build.Clip("end_lose");
		sounds.sliding = Build.Clip("sliding");
		sounds.stretch_sound = Build.Clip("stretch");
		sounds.heavy = Build.Clip("heavy");
		GameObject pauseBut = Build.Shown("pauseBut", Vector3.zero, camObj.transform);
		pauseBut.transform.localPosition = new Vector3(2.31f, -1.19f, 3);
		GameObject idleBut = Build.Shown("idle", Vector3.zero, camObj.transform);
		idleBut.transform.localPosition = new Vector3(1.73f, -1.19f, 3);
		GameObject score100 = Build.Obj("score100", Vector3.zero, camObj.transform);
		score100.transform.localPosition = new Vector3(0, 0.5f, 4);

		// ---- the overlay: HUD, goal, pause, shop, loading picture ----
		GameObject parentDummy = Build.Obj("parent_dummy1", Vector3.zero);
		GUI_elementi hud = parentDummy.AddComponent<GUI_elementi>();
		highscore goal = parentDummy.AddComponent<highscore>();
		goal.Score_To_Reach = 1000;
		pause pauseMenu = parentDummy.AddComponent<pause>();
		loading load = parentDummy.AddComponent<loading>();
		load.levelLS = Build.Tex("loading");
		load.tut = tut;
		load.enabled = false;
		starsEffect stars = parentDummy.AddComponent<starsEffect>();
		stars.zvjozdockha = Build.Texs("star", 2);
		optionMenu options = Build.Options();
		options.enabled = false;
		pauseMenu.options = options;
		pauseMenu.tut = tut;
		pauseMenu.backgroundTexture = Build.Tex("pause");
		pauseMenu.playTexture = Build.Tex("play");
		pauseMenu.homeTexture = Build.Tex("home");
		pauseMenu.shopTexture = Build.Tex("shop");
		pauseMenu.refreshTexture = Build.Tex("refresh");
		hud.mainKamera = cam;
		hud.idleBut = idleBut.transform;
		hud.pauseBut = pauseBut.transform;
		hud.idle = Build.Mat("idle");
		hud.next = Build.Mat("next");
		hud.backFromIdle = Build.Mat("backFromIdle");
		hud.idle_script = idleCam;
		hud.doors = Build.Texs("door", 3);
		hud.dzivibas = 3;
		hud.tut = tut;
		hud.redbaloon = Build.Tex("redbaloon");
		hud.swatbaloon = Build.Tex("swatbaloon");
		hud.hedghehog = Build.Tex("hedgehog");
		hud.heavyHedgHog = Build.Tex("heavy");
		hud.rose = Build.Tex("rose");
		hud.appleTxt = Build.Tex("apple");
		hud.clownTexture = Build.Tex("clown");
		hud.lapas = Build.Tex("leaves");
		hud.lapa = Build.Tex("leaf");
		hud.davanas = Build.Tex("presents");
		hud.score_davanas = Build.Tex("present");
		hud.appleEmpty = Build.Tex("appleEmpty");
		hud.trajEmpty = Build.Tex("roseEmpty");
		hud.heavyEmpty = Build.Tex("heavyEmpty");
		hud.Color1 = hud.Color2 = hud.Color3 = Color.white;

		// ---- the sling ----
		gumija.transform.rotation = Quaternion.Euler(0, -90, 0);
		gumija_control2 sling = gumija.AddComponent<gumija_control2>();
		gumija.AddComponent<air_control>().enabled = false;
		gumija.AddComponent<tilt_control>().enabled = false;
		Animation slingAnim = Build.Anim(gumija);
		Build.Audio(gumija, "launch");
		GameObject holder = Build.Obj("holder", new Vector3(0, 1, 0), gumija.transform);
		holder.transform.rotation = Quaternion.Euler(-25, 0, 0);
		// The clip that aims the sling: 0.5 is straight ahead, each 0.1 turns it by 6 degrees.
		slingAnim["LtoR"].curve = t => { if (holder) holder.transform.rotation = Quaternion.Euler(-25, (t - 0.5f) * 60, 0); };
		slingAnim["LtoR"].wrapMode = WrapMode.ClampForever;

		GameObject ezis = Build.Obj("ezis", new Vector3(0, 1, 0), holder.transform);
		Build.Sphere(ezis, 0.5f);
		LineRenderer arcLine = ezis.AddComponent<LineRenderer>();
		arcLine.sharedMaterial = Build.Mat("arc");
		ezis.AddComponent<Bezier>();
		ArcBehaviour arc = ezis.AddComponent<ArcBehaviour>();
		GameObject hedgehog = Build.Obj("Hedgehog", new Vector3(0, 1, 0), ezis.transform);
		Build.Anim(hedgehog);
		GameObject[] parts = { Build.Shown("body", new Vector3(0, 1, 0), hedgehog.transform), Build.Shown("spikes", new Vector3(0, 1, 0), hedgehog.transform), Build.Shown("armor", new Vector3(0, 1, 0), hedgehog.transform) };
		parts[2].renderer.enabled = false;
		GameObject starsChild = Build.Obj("stars", new Vector3(0, 1, 0), ezis.transform);
		stars_enabler starsOn = starsChild.AddComponent<stars_enabler>();
		starsOn.materials = Build.Mats("stars", 2);
		starsOn.enabled = false;

		GameObject sphere = Build.Obj("collision_sphere", new Vector3(0, 2, 0));
		Build.Sphere(sphere, 0.5f);
		Build.Body(sphere);
		sphere_collision sphereLimits = sphere.AddComponent<sphere_collision>();
		sphereLimits.gumija = gumija.transform;
		sphereLimits.kamera = cam;
		GameObject square1 = Build.Obj("square1", new Vector3(0, 1.5f, -5), null, "tochange");
		Build.Box(square1, new Vector3(1, 1.2f, 0.1f), true);
		Build.Box(Build.Obj("limit_down", new Vector3(0, 2, -4.5f)), new Vector3(1.5f, 1.5f, 0.5f), true);
		Build.Box(Build.Obj("limit_up", new Vector3(0, 2, 1.5f)), new Vector3(1.5f, 1.5f, 0.5f), true);
		GameObject segli = Build.Obj("segli", new Vector3(0, 1, 0));
		Build.Body(segli);
		Transform endTarget = Build.Obj("end_target", new Vector3(0, 1, 10)).transform;
		arc.end = endTarget;
		arc.middle = Build.Obj("middle", new Vector3(0, 1, 5)).transform;
		arc.end_dummy = Build.Obj("end_dummy", new Vector3(0, 1, 10)).transform;
		arc.linerenderer = arcLine;

		GameObject trajBall = Build.Shown("trajBall", Vector3.zero, null, "trajBall");
		Build.Body(trajBall, true, false);
		Engine.Prefab(trajBall);
		GameObject starsPrefab = Engine.Prefab(Build.Shown("stars", Vector3.zero));

		sling.kamera = cam;
		sling.parent_dummy = parentDummy.transform;
		sling.ezis = ezis;
		sling.ezisM = hedgehog;
		sling.ezis_parts = parts;
		sling.segli = segli;
		sling.collision_sphere = sphere.transform;
		sling.end_target = endTarget;
		sling.maxSpeks = 50;
		sling.stars = starsPrefab;
		sling.trajBall = trajBall;
		sling.tut = tut;
		hud.GControl = sling;
		hud.heavyParts = new[] { parts[2], parts[1], parts[2] };
		idleCam.parent_dummy = parentDummy.transform;
		idleCam.GControl = sling;
		idleCam.guiEl = hud;

		// ---- the rubber bands ----
		GameObject post = Build.Obj("post", new Vector3(1, 1.5f, 0));
		foreach (float x in new[] { -0.8f, 0.8f })
		{
			GameObject band = Build.Obj("band", new Vector3(x, 1.2f, 0), holder.transform);
			LineRenderer rubber = band.AddComponent<LineRenderer>();
			rubber.sharedMaterial = Build.Mat("rubber");
			rubber.SetVertexCount(2);
			lines l = band.AddComponent<lines>();
			l.End = post;
			l.winterRub = Build.Tex("winterRubber");
			l.desertRub = Build.Tex("desertRubber");
		}

		// ---- the fly-through to the sling view ----
		GameObject cameraDummy = Build.Obj("camera_dummy", new Vector3(0, 2, -6));
		camera_flythrough fly = cameraDummy.AddComponent<camera_flythrough>();
		fly.kamera = cam;
		fly.ezis = ezis.transform;
		fly.parent_dummy = parentDummy.transform;
		fly.collision_sphere = sphere.transform;
		fly.gumija41 = gumija.transform;
		fly.tut = tut;

		// ---- ground and scenery ----
		GameObject ground = Build.Shown("ground", new Vector3(0, -1, 100), null, "ground");
		Build.Box(ground, new Vector3(200, 2, 300));
		ground_choice groundLook = ground.AddComponent<ground_choice>();
		groundLook.winter = Build.Tex("winterGround");
		groundLook.desert = Build.Tex("desertGround");
		groundLook.standartEndScreenTexture = Build.Tex("endScreen");
		groundLook.standartEndScreenBGTexture = Build.Tex("endScreenBG");
		groundLook.winterEndScreenTexture = Build.Tex("winterEndScreen");
		groundLook.winterEndScreenBGTexture = Build.Tex("winterEndScreenBG");
		groundLook.endScreenMaterial = Build.Mat("endScreen");
		groundLook.endScreenBGMaterial = Build.Mat("endScreenBG");
		TextureTiling tiling = ground.AddComponent<TextureTiling>();
		tiling.textureScaleX = 20;
		tiling.textureScaleY = 30;
		ground.AddComponent<gui_debuger>();
		score.summerK = Build.Obj("summerK", new Vector3(0, 0, 150));
		score.desertK = Build.Obj("desertK", new Vector3(0, 0, 150));
		score.winterK = Build.Obj("winterK", new Vector3(0, 0, 150));
		GameObject tree = Build.Shown("tree", new Vector3(-30, 5, 120), score.summerK.transform);
		tree.AddComponent<animation>();
		Build.Shown("cactus", new Vector3(-30, 5, 120), score.desertK.transform).AddComponent<lookAt>().objLookAt = cam.transform;
		GameObject clouds = Build.Shown("clouds", new Vector3(0, 60, 200));
		clouds.AddComponent<animation>();
		GameObject mill = Build.Shown("mill", new Vector3(40, 10, 160));
		mill.AddComponent<Roteting>();

		// ---- targets, under the items root ----
		GameObject items = Build.Obj("items", Vector3.zero);
		items.AddComponent<item_save>();
		foreach (float t in new[] { 0.5f, 1f, 2f }) Target("baloon", Path(0, t), items.transform, true, "baloon").AddComponent<baloon_collision>();
		Target("bomb", new Vector3(80, 2, 250), items.transform, false).AddComponent<bomb_collision>();
		Build.Obj("static_varna", new Vector3(0, -50, 0)).AddComponent<static_raven>();
		GameObject varna = Target("varna", Path(18, 1), null, false);
		varna.renderer.enabled = false;
		Build.Shown("Raven", Path(18, 1), varna.transform);
		Build.Body(varna, false, false);
		Build.Anim(varna);
		Build.Audio(varna, "raven");
		raven ravenScript = varna.AddComponent<raven>();
		ravenScript.loadScreen = load;
		ravenScript.gui_el = hud;
		ravenScript.highScore = goal;
		ravenScript.feathers = Engine.Prefab(Build.Shown("feathers", Vector3.zero));
		ravenScript.tuksnesis = world == 1;
		ravenScript.ziema = world == 2;
		LevelExtras(s, items.transform, cam, tut);

		// ---- the apple's doubling and the score pop-ups ----
		GameObject x2 = Build.Shown("x2_score", Vector3.zero, camObj.transform);
		x2.transform.localPosition = new Vector3(-1.5f, 1, 4);
		x2.renderer.enabled = false;
		Build.Audio(x2, "x2");
		x2.AddComponent<x2_colision>().tut = tut;
		GameObject scorePrefab = Build.Shown("score", Vector3.zero);
		score_instance popup = scorePrefab.AddComponent<score_instance>();
		popup.texture50 = Build.Tex("score50");
		popup.texture500 = Build.Tex("score500");
		popup.texture1000 = Build.Tex("score1000");
		Engine.Prefab(scorePrefab);
		score.score100 = score100;
		score.scorePrefab = scorePrefab;
		score.tut = tut;
		score.camera_dummy = cameraDummy.transform;

		shop levelShop = Shop(parentDummy, cam, tut);
		levelShop.endScr = EndScreen(score, cam, tut, pauseMenu, groundLook);
		levelShop.endScr.shopp = levelShop;
	}

	// What a level holds beside its three balloons, off their path: in level 1 the pick-ups and a
	// trampoline to the left, the props for a full pull and a speed pipe for a full pull to the right;
	// in level 2 a swat balloon, the bottles to the left and the clown for a full pull; in level 3 a
	// bomb to the left; a snowman to the left in winter.
	static void LevelExtras(int s, Transform items, Camera cam, tutorial tut)
	{
		if (s == 2)
		{
			GameObject rose = Build.Obj("rose", Path(-18, 0.5f), items);
			rose_collision roseScript = Target("roseTrigger", Path(-18, 0.5f), rose.transform).AddComponent<rose_collision>();
			roseScript.cilpas = new Transform[4];
			for (int i = 0; i < 4; i++) roseScript.cilpas[i] = Build.Shown("petal" + i, Path(-18, 0.5f), rose.transform).transform;
			roseScript.tut = tut;
			GameObject gift = Target("present", Path(-18, 0.9f), items, false);
			Build.Body(gift);
			Build.Shown("davana", Path(-18, 0.9f), gift.transform);
			present giftScript = gift.AddComponent<present>();
			giftScript.x2Texture = Build.Tex("giftApple");
			giftScript.roseTexture = Build.Tex("giftRose");
			giftScript.hhogTexture = Build.Tex("giftHedgehog");
			// It pulses by 100 in scale every two seconds, so its model is big and its box small.
			GameObject extra = Target("extraHedgehog", Path(-18, 1.3f), items, true, null, 0.015f);
			extra.transform.localScale = new Vector3(200, 200, 200);
			extra.AddComponent<ezis_pickup>();
			Target("diamond", Path(-18, 1.7f), items).AddComponent<diamonds>();
			GameObject apple = Target("apple", Path(-18, 2.1f), items);
			Build.Audio(apple, "apple");
			apple.AddComponent<x2_colision>().tut = tut;

			GameObject pieces = BoxPieces();
			// High enough above path A that a plain tap passes under it.
			Target("kaste", Path(0, 0.65f, 50), null, false).AddComponent<kaste_pieces>().pieces = pieces.transform;
			GameObject tractor = Target("tractor", Path(0, 0.9f, 50), items, false);
			Build.Body(tractor, false, false).mass = 10000;
			Build.Anim(tractor);
			tractor.AddComponent<traktors>();
			Target("lamp", Path(0, 1.3f, 50), items, false).AddComponent<mezalampa>();

			// A full pull aimed right (path E) goes through a speed pipe whose exit points at the
			// second balloon.
			GameObject pipe = Target("speedpipe", Path(18, 0.65f, 50), items);
			pipe.AddComponent<speedpipe>();
			GameObject exit = Build.Obj("exit", new Vector3(3, 12.3f, 29), pipe.transform);
			exit.transform.rotation = Quaternion.LookRotation(Path(0, 1) + new Vector3(0, 0.5f, 0) - exit.transform.position);
			// A decoration balloon that bursts on any touch, after the pick-ups of path B.
			GameObject decor = Target("decorBalloon", Path(-18, 2.3f), items);
			decor.renderer.enabled = false;
			BalloonParticleExplozion burst = decor.AddComponent<BalloonParticleExplozion>();
			burst.balloon = Build.Shown("balloonModel", Path(-18, 2.3f), decor.transform);
			burst.balloonExpl = Build.Shown("balloonBurst", Path(-18, 2.3f), decor.transform);
			Build.Anim(burst.balloonExpl);
			burst.explosion = Engine.Prefab(Build.Shown("explosion", Vector3.zero));
			decor.AddComponent<papildiespejas>();
			// The trampoline where path B comes down, so the bounce lands on the ground.
			Target("batuts", Path(-18, 2.45f), items, false).AddComponent<batuts>();
			// The drag launcher and the aim line of the first prototype, out of the way behind the
			// sling.
			GameObject launcher = Build.Obj("launcher", new Vector3(20, 1, -20));
			Build.Body(launcher);
			Launch launch = launcher.AddComponent<Launch>();
			launch.trHeightPoint = Build.Obj("launchHeight", new Vector3(20, 5, -10));
			launch.lineMat = Build.Mat("launchLine");
			GameObject aimLine = Build.Obj("trajektorija", new Vector3(-20, 1, -20));
			LineRenderer aim = aimLine.AddComponent<LineRenderer>();
			aim.sharedMaterial = Build.Mat("aimLine");
			aim.SetVertexCount(5);
			aimLine.AddComponent<trajektorija>().myTarget = Build.Obj("aimTarget", new Vector3(-20, 1, 10)).transform;
		}
		else if (s == 3)
		{
			Target("swat", Path(0, 1.5f), items, true, "swatB").AddComponent<baloon_collision>();
			foreach (float t in new[] { 0.6f, 1f, 1.4f }) Target("Bolb", Path(-18, t), items);
			getBolb bottles = Build.Alone<getBolb>("bottles", items);
			bottles.cam = cam;
			bottles.transparentH = Build.Mat("transparent");
			bottles.tut = tut;
			GameObject clown = Target("Clown", Path(0, 1, 50), items, true, "clowns");
			Build.Anim(clown);
			GameObject pop = Build.Obj("pop", Vector3.zero);
			Build.Anim(pop);
			Engine.Prefab(pop);
			clown.AddComponent<clown_collision>().pop = pop.transform;
			GameObject back = Target("02", Path(0, 1, 50) + new Vector3(0, 0, 3), clown.transform);
			back.AddComponent<clown_back_collision>().pop = pop.transform;
		}
		else if (s == 4)
			Target("bomb", Path(-18, 1), items, false).AddComponent<bomb_collision>();
		if (s - 1 > 82)
		{
			GameObject snowman = Build.Obj("snowman", Path(-18, 1), items);
			Build.Anim(snowman);
			GameObject body = Build.Obj("body", Path(-18, 1), snowman.transform);
			foreach (string part in new[] { "Midsection", "Head" })
			{
				GameObject g = Target(part, Path(-18, part == "Head" ? 1.2f : 1), body.transform);
				g.AddComponent<snowman>().snowAudio = Build.Audio(g, "snow");
			}
		}
	}
}
