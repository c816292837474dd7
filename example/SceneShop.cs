// The shop, shared by the level ring and the levels: every array it reads, filled (seven items in
// pages of three: apples, trajectory, heavy / multi, desert key, winter key / raven).
using System;
using UnityEngine;

public static partial class Scenes
{
	// Adds a shop to `on`, disabled (its owners open it by enabling it), with all its arrays.
	//   on:     the object that holds it (in levels parent_dummy1, beside pause; in the ring its own object).
	//   kamera: the scene's camera (the shop sets its culling mask on closing).
	//   tut:    the scene's tutorial, or null (store tips 47..53 and the unlock tip 75).
	// The caller sets what only its scene has: pasaules, opcijas, durvis (ring), endScr (levels).
	public static shop Shop(GameObject on, Camera kamera, tutorial tut)
	{
		shop s = on.AddComponent<shop>();
		s.itemNames = new[] { "apples", "trajectory", "heavy", "multi", "desertKey", "winterKey", "raven" };
		s.items = Array.ConvertAll(s.itemNames, n => Build.Tex("item_" + n));
		// 0..5 are written by the shop's Start; 6 is the raven's.
		s.itemText = new[] { "", "", "", "", "", "", "Meet the raven\nin every level" };
		s.owned = new int[7];
		// Points: 0..2 written by Start, the rest not sold for points. Diamonds: 0..2 written by Start.
		s.priceP = new int[7];
		s.priceSN = new[] { 0, 0, 0, 30, 100, 100, 20 };
		s.fonts = Build.Fonts(5);
		s.buyPRect = new Rect[3];
		s.buySNRect = new Rect[3];
		s.pricePRect = new Rect[3];
		s.priceSNRect = new Rect[3];
		s.itemTextRect = new Rect[3];
		s.itemTextureRect = new Rect[3];
		s.itemCountRect = new Rect[3];
		s.background = Build.Tex("shopShade");
		s.backgroundTexture = Build.Tex("shopBoard");
		s.signTexture = Build.Tex("shopSign");
		s.moneyPTexture = Build.Tex("points");
		s.moneySNTexture = Build.Tex("diamonds");
		s.pogaLeftTexture = Build.Tex("shopLeft");
		s.pogaRightTexture = Build.Tex("shopRight");
		s.buyPTexture = Build.Tex("buyPoints");
		s.buySNTexture = Build.Tex("buyDiamonds");
		s.buyDiamondTexture = Build.Tex("buyDiamond");
		s.buyDiamondBGTexture = Build.Tex("diamondStore");
		s.diamond100Texture = Build.Tex("diamonds50");
		s.diamond200Texture = Build.Tex("diamonds125");
		s.diamond500Texture = Build.Tex("diamonds250");
		s.diamond1000Texture = Build.Tex("diamonds500");
		s.close = Build.Tex("shopClose");
		s.kamera = kamera;
		s.tut = tut;
		s.enabled = false;
		return s;
	}
}
