// The level's end screen (scenes 2..113): banner, tally, buttons, friends and end balloons.
using System;
using UnityEngine;

public static partial class Scenes
{
	// The end screen, far below the level in front of its own camera pose (kamera_dummy).
	static endScreen EndScreen(score_system score, Camera cam, tutorial tut, pause pauseMenu, ground_choice groundLook)
	{
		// Every end-screen object is offset from this point, 500 below the origin. The camera
		// dummy marks the camera pose, and the root sits 5 further along z.
		Vector3 at = new Vector3(0, -500, 0);
		GameObject dummy = Build.Obj("kamera_dummy", at);
		// score_system gets both the camera pose and the end-screen root from here.
		score.kamera_dummy = dummy.transform;
		GameObject root = Build.Obj("endScreen", at + new Vector3(0, 0, 5));
		score.endScreenT = root.transform;
		endScreen end = root.AddComponent<endScreen>();
		end.enabled = false;
		loading load = root.AddComponent<loading>();
		load.levelLS = Build.Tex("loading");
		load.enabled = false;
		fbFriendsFlicker friends = root.AddComponent<fbFriendsFlicker>();

		// Places a solid 1.2 by 1.2 by 0.2 box under root at the depth of root. For example,
		// "refreshButton" at (-1.5, -1.2) ends up at (-1.5, -501.2, 5).
		Func<string, float, float, GameObject> button = (name, x, y) =>
		{
			GameObject b = Build.Shown(name, at + new Vector3(x, y, 5), root.transform);
			Build.Box(b, new Vector3(1.2f, 1.2f, 0.2f));
			return b;
		};
		GameObject buttons = Build.Obj("buttons", at + new Vector3(0, 0, 5), root.transform);
		end.Buttons = new[] { button("refreshButton", -1.5f, -1.2f), button("nextButton", 0, -1.2f), button("shopButton", 1.5f, -1.2f) };
		// The buttons parent sits at root's position, and assigning a parent keeps world
		// positions, so the three buttons do not move.
		foreach (GameObject b in end.Buttons) b.transform.parent = buttons.transform;
		end.buttons = buttons.transform;
		// buttonsPos, endScreenBGPos and facebookPos are separate objects that record the starting
		// positions of the parts they copy.
		end.buttonsPos = Build.Obj("buttonsPos", buttons.transform.position, root.transform).transform;
		// These two buttons are only parented to root; endScreen keeps no reference to them.
		button("achiTexture", -2.5f, 1);
		button("facebookTexture", 2.5f, 1);
		GameObject bg = Build.Shown("endScreenBG", at + new Vector3(0, 0, 6), root.transform);
		// The material is shared with ground_choice, so whatever is set on that material shows
		// here too.
		bg.renderer.sharedMaterial = groundLook.endScreenBGMaterial;
		end.endScreenBG = bg.transform;
		end.endScreenBGPos = Build.Obj("endScreenBGPos", bg.transform.position, root.transform).transform;
		GameObject fb = Build.Obj("facebook", at + new Vector3(2.5f, 0, 6), root.transform);
		end.facebook = fb.transform;
		end.facebookPos = Build.Obj("facebookPos", fb.transform.position, root.transform).transform;
		// The layers run in depth: buttons at z 5, texts and the background at 6, and the black
		// backdrop at 7.
		GameObject black = Build.Shown("endScreenBlack", at + new Vector3(0, 0, 7), root.transform);
		black.renderer.sharedMaterial = groundLook.endScreenMaterial;
		Build.Box(black, new Vector3(0.1f, 0.1f, 0.1f));
		Build.Body(black);
		end.endScreenBlack = black.transform;

		// These arrays are only sized here: three null entries, four zeros and four false flags.
		end.fwdButton = new butPos[3];
		end.points = new float[4];
		end.starsPlayed = new bool[4];
		end.pointText = new TextMesh[5];
		// The five score lines step down by 0.3, from y 0.8 for "points0" to y -0.4 for "points4".
		for (int i = 0; i < 5; i++) end.pointText[i] = Build.Text("points" + i, at + new Vector3(-1, 0.8f - i * 0.3f, 6), root.transform);
		end.hCount = Build.Text("hedgehogsUsed", at + new Vector3(1, 0.5f, 6), root.transform);
		end.levelNr = Build.Text("levelNr", at + new Vector3(0, 1.6f, 6), root.transform);
		end.achiMaterial = Build.Shown("achiMaterial", at + new Vector3(-2.5f, 1, 6), root.transform);
		end.missionMaterial = Build.Shown("missionMaterial", at + new Vector3(0, 1.6f, 6.1f), root.transform);
		end.achiTexture = Build.Texs("challenge", 12);
		end.doorTexture = Build.Texs("door", 3);
		end.zvjozdockha = Build.Texs("star", 2);
		end.clickedReplay = Build.Tex("replay");
		end.clickedNext = Build.Tex("next");
		end.winTexture = Build.Tex("win");
		end.losTexture = Build.Tex("lose");
		end.endCamera = cam;
		end.pause1 = pauseMenu;
		end.tut = tut;
		end.hedgehogStartLives = 3;

		friends.frames = new GameObject[5];
		friends.pics = new GameObject[5];
		friends.text = new TextMesh[5];
		friends.addFriend = new TextMesh[5];
		friends.addFriendText = new string[5];
		// Five rows step down by 0.5 from y 1. The name and invite texts share one spot at x 3.5.
		// The pictures are numbered 1 to 5, while everything else is numbered 0 to 4.
		for (int i = 0; i < 5; i++)
		{
			friends.frames[i] = Build.Shown("frame" + i, at + new Vector3(3, 1 - i * 0.5f, 6), root.transform);
			friends.pics[i] = Build.Shown("friend" + (i + 1), at + new Vector3(3, 1 - i * 0.5f, 6), root.transform);
			friends.text[i] = Build.Text("friendName" + i, at + new Vector3(3.5f, 1 - i * 0.5f, 6), root.transform);
			friends.addFriend[i] = Build.Text("addFriend" + i, at + new Vector3(3.5f, 1 - i * 0.5f, 6), root.transform);
			friends.addFriendText[i] = "Invite a friend";
		}

		GameObject pop = Build.Obj("baloonpop", Vector3.zero);
		Build.Anim(pop);
		Engine.Prefab(pop);
		GameObject konfetti = Engine.Prefab(Build.Shown("konfetti", Vector3.zero));
		// On the path of the black backdrop, which moves toward the camera while the banner shows.
		foreach (float x in new[] { -0.3f, 0.3f })
		{
			// Each balloon is a 1-unit trigger at x -0.3 or 0.3, at the backdrop's height, one
			// unit nearer than the backdrop.
			GameObject b = Target("endBaloon", at + new Vector3(x, 0, 6), root.transform, true, null, 1);
			endBaloonCollision e = b.AddComponent<endBaloonCollision>();
			e.baloonpop = pop;
			e.konfetti = konfetti;
		}
		return end;
	}
}
