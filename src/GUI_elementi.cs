/// <summary>
/// Drives the in-level heads-up display: it lays out icon rectangles from the screen size in Start,
/// draws item counters, enemy counters, score and level number in OnGUI, and turns clicks on those
/// areas into game actions such as pause, idle view, next shot, and using or buying items. Update
/// reads shared static flags from gumija_control2 and score_system each frame to dim or re-enable
/// the pause and idle buttons, and swaps the idle button's material and name. OnGUI then reads that
/// name to decide which click branch runs. Short coroutines play a press animation through the
/// static animate code before acting. The shop, pause and tutorial components are coordinated by
/// toggling their enabled flags.
/// </summary>
[System.Serializable()]
public class GUI_elementi : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D redbaloon;
	public UnityEngine.Texture2D hedghehog;
	public UnityEngine.Texture2D swatbaloon;
	public UnityEngine.Rect hedghehogRect;
	public UnityEngine.Rect baloonRect;
	public UnityEngine.Rect swatrect;
	public UnityEngine.Texture2D lapas;
	public UnityEngine.Rect lapasRect;
	public UnityEngine.Texture2D lapa;
	public UnityEngine.Rect lapaRect;
	public UnityEngine.GUIStyle guiStyle;
	public UnityEngine.GUIStyle guiStyle_small;
	public UnityEngine.GUIStyle guiStyleLeft;
	public UnityEngine.GUIStyle guiStyleLeft_small;
	public UnityEngine.Rect labelRoseRect;
	public UnityEngine.Rect labelRect;
	public UnityEngine.Rect labelRect2;
	public UnityEngine.Rect labelRect3;
	public UnityEngine.Rect labelRect4;
	public UnityEngine.Rect labelScoreToReach;
	public UnityEngine.Rect scoreRect;
	public UnityEngine.GUIStyle lapasStyle;
	public UnityEngine.GUIStyle biglapasStyle;
	public UnityEngine.GUIStyle bigStyle;
	public UnityEngine.GUIStyle hugeStyle;
	/// <summary>
	/// Set to 1 when the pause click is accepted, just before reset_draw starts.
	/// </summary>
	public int draw;
	/// <summary>
	/// Starting value copied into the static lives counter in Start, unless lives is already 10.
	/// </summary>
	public int dzivibas = 8;
	public float last_height;
	public float last_width;
	/// <summary>
	/// Static fields outlive a single instance and keep their values when the next scene loads, so
	/// Start resets the ones that must start fresh.
	/// </summary>
	public static int score;
	public UnityEngine.Transform gumija41;
	public UnityEngine.Texture2D rose;
	public UnityEngine.Rect roseRect;
	/// <summary>
	/// Count of stored trajectory items, read from PlayerPrefs in Start and decremented when one is
	/// spent.
	/// </summary>
	public static int roseCount;
	public static int over_click;
	public static float lastLoad;
	public UnityEngine.Transform kamera;
	public UnityEngine.Camera mainKamera;
	public UnityEngine.Transform endScreenT;
	public UnityEngine.Material next;
	public UnityEngine.Material idle;
	public UnityEngine.Material backFromIdle;
	/// <summary>
	/// 0 shows the idle material and 1 shows backFromIdle on the idle button; only Start and the
	/// Overview coroutine write it here.
	/// </summary>
	public static int materialChoice;
	public UnityEngine.Transform pauseBut;
	public UnityEngine.Transform idleBut;
	public UnityEngine.RaycastHit hit;
	public UnityEngine.Ray ray;
	public UnityEngine.Rect pauseRect;
	public UnityEngine.Rect idleRect;
	public UnityEngine.Texture2D clownTexture;
	public UnityEngine.Rect clownRect;
	public UnityEngine.Rect clownTextRect;
	/// <summary>
	/// Local positions captured in Start, restored after each press animation so the
	/// frame-rate-dependent drift from Translate cannot build up.
	/// </summary>
	public UnityEngine.Vector3 storedPosition;
	public UnityEngine.Vector3 storedPosition2;
	public UnityEngine.Texture2D heavyHedgHog;
	public UnityEngine.Rect heavyRect;
	/// <summary>
	/// Number of heavy items owned, loaded from the item_heavy preference; zero or less sends a
	/// click on the heavy icon to the shop.
	/// </summary>
	public static int heavyLives;
	/// <summary>
	/// Needs at least three entries: heavyEnable and heavyDisable switch the renderers of index 0
	/// and 2 against index 1.
	/// </summary>
	public UnityEngine.GameObject[] heavyParts;
	public static int once;
	/// <summary>
	/// Real-time stamp of the last rose or apple use; those branches need 0.25 s to pass before
	/// they accept another click.
	/// </summary>
	public float lastClick;
	public UnityEngine.Vector3 idleButPos;
	public UnityEngine.Vector3 pauseButPos;
	/// <summary>
	/// Recomputed every frame in Update; OnGUI only enters the idle view while it is true.
	/// </summary>
	public bool idleEnabled = true;
	/// <summary>
	/// Static so other components can read whether pausing is currently allowed.
	/// </summary>
	public static bool pauseEnabled = true;
	public camera_idle idle_script;
	public gumija_control2 GControl;
	public UnityEngine.Texture2D appleTxt;
	public UnityEngine.Rect appleRect;
	public UnityEngine.Rect appleLabelRect;
	/// <summary>
	/// Number of apple items owned, loaded from the item_apples preference.
	/// </summary>
	public static int x2Count;
	public int tempPage;
	/// <summary>
	/// Season index 0, 1 or 2 picked in Start; selects the banner texture, the score-to-reach
	/// texture and the doors entry.
	/// </summary>
	public static int season_ico;
	/// <summary>
	/// Static, so a value of 10 survives a scene load; any other value is reset to dzivibas in
	/// Start.
	/// </summary>
	public static int lives = 3;
	public UnityEngine.Texture2D davanas;
	public UnityEngine.Texture2D score_davanas;
	public int testSeason;
	/// <summary>
	/// Indexed by season_ico, so it needs entries 0 to 2.
	/// </summary>
	public UnityEngine.Texture2D[] doors;
	public UnityEngine.Rect doorsRect;
	public UnityEngine.Rect doorsLabelRect;
	/// <summary>
	/// Two-character level label built in Start from the scene index minus one.
	/// </summary>
	public string levelNumber;
	public UnityEngine.Color Color1;
	public UnityEngine.Color Color2;
	public UnityEngine.Color Color3;
	public tutorial tut;
	public UnityEngine.GUIStyle nexusStyle;
	public UnityEngine.Texture2D appleEmpty;
	public UnityEngine.Texture2D trajEmpty;
	public UnityEngine.Texture2D heavyEmpty;
	/// <summary>
	/// Press animation code read by Update: 1 and -1 push the idle button forward or back along its
	/// local z, 2 and -2 do the same for the pause button, and 0 stops.
	/// </summary>
	public static int animate;
	/// <summary>
	/// The null checks let this run while the scene is being torn down and the buttons may already
	/// be destroyed.
	/// </summary>
	public virtual void OnDisable ()
	{
		Bezier.loading = 1;
		if (this.pauseBut)
		{
			this.pauseBut.renderer.enabled = false;
		}
		if (this.idleBut)
		{
			this.idleBut.renderer.enabled = false;
		}
	}
	/// <summary>
	/// Turns the tutorial back on only when its page is non-negative, because page -1 is used below
	/// to mark the tutorial as finished.
	/// </summary>
	public virtual void OnEnable ()
	{
		if (this.tut && tutorial.page >= 0 && !this.tut.enabled)
		{
			this.tut.enabled = true;
		}
		Bezier.loading = 0;
		this.pauseBut.renderer.enabled = true;
		this.idleBut.renderer.enabled = true;
	}
	/// <summary>
	/// Runs once per scene: it picks the season and text styles, loads item counts from
	/// PlayerPrefs, and computes every screen rectangle from the resolution at that moment.
	/// </summary>
	public virtual  void Start ()
	{
		GUI_elementi.lastLoad = UnityEngine.Time.realtimeSinceStartup;
		// A single digit gets a leading zero: scene 4 gives "03", scene 12 gives "11".
		if (UnityEngine.Application.loadedLevel - 1 < 10)
		{
			this.levelNumber = Boo.Lang.Runtime.RuntimeServices.op_Addition("0", UnityEngine.Application.loadedLevel - 1);
		}
		else
		{
			this.levelNumber = Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Application.loadedLevel - 1, string.Empty);
		}
		// Scenes below 53 use season 0, scenes 54 to 83 use season 1, and scenes from 84 use
		// season 2; at scene 53 no branch runs, so the season values from before stay in place.
		if (UnityEngine.Application.loadedLevel < 53)
		{
			loading.season = 0;
			GUI_elementi.season_ico = 0;
		}
		else
		{
			if (UnityEngine.Application.loadedLevel >= 54 && UnityEngine.Application.loadedLevel - 1 <= 82)
			{
				loading.season = 1;
				GUI_elementi.season_ico = 1;
				this.Color1 = this.Color2;
			}
			else
			{
				if (UnityEngine.Application.loadedLevel - 1 > 82)
				{
					loading.season = 2;
					GUI_elementi.season_ico = 2;
					this.Color1 = this.Color3;
				}
			}
		}
		// Forces the chosen text color to be opaque, whatever alpha was set on Color2 or Color3.
		this.Color1.a = 1;
		GUI_elementi.materialChoice = 0;
		// GUIStyle is a reference type, so these assignments make the fields share the small, huge
		// or nexus style objects, and the color writes change those shared styles.
		if (UnityEngine.Screen.height < 480)
		{
			this.guiStyle = this.guiStyle_small;
			this.guiStyleLeft = this.guiStyleLeft_small;
			this.guiStyleLeft.normal.textColor = this.guiStyle.normal.textColor = this.Color1;
			this.lapasStyle.normal.textColor = this.Color1;
			this.bigStyle.normal.textColor = this.Color1;
		}
		else
		{
			if (UnityEngine.Screen.height >= 480 && UnityEngine.Screen.height < 600)
			{
				this.bigStyle = this.hugeStyle;
				this.lapasStyle = this.biglapasStyle;
				this.guiStyleLeft.normal.textColor = this.guiStyle.normal.textColor = this.Color1;
				// contentOffset is a struct property, so it is copied, edited and assigned back.
				UnityEngine.Vector2 leftOffset = this.guiStyleLeft.contentOffset;
				leftOffset.y = 2;
				this.guiStyleLeft.contentOffset = leftOffset;
				this.lapasStyle.normal.textColor = this.Color1;
				this.bigStyle.normal.textColor = this.Color1;
			}
			else
			{
				this.guiStyle = this.nexusStyle;
				this.bigStyle = this.hugeStyle;
				this.lapasStyle = this.biglapasStyle;
				this.guiStyleLeft.normal.textColor = this.guiStyle.normal.textColor = this.Color1;
				this.lapasStyle.normal.textColor = this.Color1;
				this.bigStyle.normal.textColor = this.Color1;
			}
		}
		this.lastClick = 0;
		GUI_elementi.animate = 0;
		GUI_elementi.heavyLives = UnityEngine.PlayerPrefs.GetInt("item_heavy");
		// On scene index 6 a player holding fewer than three heavy items gets three more, and the
		// temporary preference is synced to the new total.
		if (UnityEngine.Application.loadedLevel - 1 == 5 && UnityEngine.PlayerPrefs.GetInt("item_heavy") < 3)
		{
			UnityEngine.PlayerPrefs.SetInt("item_heavy", UnityEngine.PlayerPrefs.GetInt("item_heavy") + 3);
			UnityEngine.PlayerPrefs.SetInt("tmp_item_heavy", UnityEngine.PlayerPrefs.GetInt("item_heavy"));
		}
		shop.savedHeavyCount = UnityEngine.PlayerPrefs.GetInt("item_heavy");
		// Read again after the possible grant so the counter includes the three added items.
		GUI_elementi.heavyLives = UnityEngine.PlayerPrefs.GetInt("item_heavy");
		shop.savedHeavyCount = UnityEngine.PlayerPrefs.GetInt("item_heavy");
		GUI_elementi.roseCount = UnityEngine.PlayerPrefs.GetInt("item_trajectory");
		// A stored value of -1 is treated as an empty stock, and the temporary preference is reset
		// to match.
		if (GUI_elementi.roseCount == -1)
		{
			UnityEngine.PlayerPrefs.SetInt("tmp_item_trajectory", 0);
			GUI_elementi.roseCount = 0;
		}
		GUI_elementi.x2Count = UnityEngine.PlayerPrefs.GetInt("item_apples");
		// The screen x of each 3D button is needed to center its click rectangle in pauseRect and
		// idleRect.
		this.idleButPos = this.mainKamera.WorldToScreenPoint(this.idleBut.position);
		this.pauseButPos = this.mainKamera.WorldToScreenPoint(this.pauseBut.position);
		this.storedPosition = this.idleBut.localPosition;
		this.storedPosition2 = this.pauseBut.localPosition;
		if (GUI_elementi.lives != 10)
		{
			GUI_elementi.lives = this.dzivibas;
		}
		// Screen.height is an int, so the divisions are integer divisions. At height 600 the icons
		// are 120 px squares, and the left column starts at y -40, 80, 200 and about 320; at
		// height 500 the offset is 100/3 = 33.
		this.appleRect = new UnityEngine.Rect(0, -UnityEngine.Screen.height / 5 / 3, UnityEngine.Screen.height / 5, UnityEngine.Screen.height / 5);
		this.roseRect = new UnityEngine.Rect(0, UnityEngine.Screen.height / 5 - UnityEngine.Screen.height / 5 / 3, UnityEngine.Screen.height / 5, UnityEngine.Screen.height / 5);
		this.hedghehogRect = new UnityEngine.Rect(0, UnityEngine.Screen.height / 2.5F - UnityEngine.Screen.height / 5 / 3, UnityEngine.Screen.height / 5, UnityEngine.Screen.height / 5);
		this.heavyRect = new UnityEngine.Rect(0, UnityEngine.Screen.height / 1.6667F - UnityEngine.Screen.height / 5 / 3, UnityEngine.Screen.height / 5, UnityEngine.Screen.height / 5);
		// The right column starts one seventh and a half of the width from the right edge, with
		// the leaf at a twentieth of the height.
		this.lapaRect = new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 7.5F, UnityEngine.Screen.height / 20, UnityEngine.Screen.width / 7.5F, UnityEngine.Screen.height / 10);
		this.baloonRect = new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 7.5F, UnityEngine.Screen.height / 5 - UnityEngine.Screen.height / 5 / 3, UnityEngine.Screen.height / 5, UnityEngine.Screen.height / 5);
		this.swatrect = new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 7.5F, UnityEngine.Screen.height / 2.5F - UnityEngine.Screen.height / 5 / 3, UnityEngine.Screen.height / 5, UnityEngine.Screen.height / 5);
		this.clownRect = new UnityEngine.Rect(UnityEngine.Screen.width - UnityEngine.Screen.width / 7.5F, UnityEngine.Screen.height / 1.6667F - UnityEngine.Screen.height / 5 / 3, UnityEngine.Screen.height / 5, UnityEngine.Screen.height / 5);
		// Placed inside the leaf: 90% of its width from the right edge of the screen and a little
		// over half of its height down.
		this.labelScoreToReach = new UnityEngine.Rect(UnityEngine.Screen.width - 9 * this.lapaRect.width / 10, this.lapaRect.y + this.lapaRect.height / 1.82F, 4 * this.lapaRect.width / 5, this.lapaRect.height / 2);
		this.lapasRect = new UnityEngine.Rect(UnityEngine.Screen.width / 3.45F, UnityEngine.Screen.height / -408.79F, UnityEngine.Screen.width / 2.93F, UnityEngine.Screen.height / 4.79F);
		this.doorsRect = new UnityEngine.Rect(UnityEngine.Screen.width / 4.57F, UnityEngine.Screen.height / -20.5F, UnityEngine.Screen.width / 8, UnityEngine.Screen.height / 3.68F);
		this.doorsLabelRect = new UnityEngine.Rect(UnityEngine.Screen.width / 4.03F, UnityEngine.Screen.height / 14.56F, UnityEngine.Screen.width / 14.8F, UnityEngine.Screen.height / 11.11F);
		// Uses a fixed height of 79 pixels, unlike the other rectangles, which all scale with the
		// screen.
		this.scoreRect = new UnityEngine.Rect(this.lapasRect.x + this.lapasRect.width / 6, this.lapasRect.y + this.lapasRect.height / 3, 7 * this.lapasRect.width / 10, 79);
		// Centered on the button's projected x, with the top at about 75% of the screen height and
		// a height of about 18%, so it reaches down to about 94%.
		this.pauseRect = new UnityEngine.Rect(this.pauseButPos.x - UnityEngine.Screen.width / 13.13F / 2, UnityEngine.Screen.height / 1.327F, UnityEngine.Screen.width / 13.13F, UnityEngine.Screen.height / 5.43F);
		this.idleRect = new UnityEngine.Rect(this.idleButPos.x - UnityEngine.Screen.width / 13.13F / 2, UnityEngine.Screen.height / 1.327F, UnityEngine.Screen.width / 13.13F, UnityEngine.Screen.height / 5.43F);
		this.last_height = UnityEngine.Screen.height;
		this.last_width = UnityEngine.Screen.width;
		// If no balloons of either kind are left at start, the highscore component is switched on
		// right away.
		if (score_system.baloonsleft == 0 && score_system.swatleft == 0)
		{
			((highscore)this.GetComponent(typeof(highscore))).enabled = true;
		}
	}
	/// <summary>
	/// Runs before OnGUI in the same frame, so the flags and the button name it sets are what that
	/// frame's clicks are tested against.
	/// </summary>
	public virtual  void Update ()
	{
		this.ray = this.mainKamera.ScreenPointToRay(UnityEngine.Input.mousePosition);
		// Pausing is blocked only while speks is above 40, LtoRvalue is below 0.01 and the player
		// is not in the air; every other combination shows the button opaque and allows pausing.
		if (gumija_control2.speks > 40)
		{
			if (gumija_control2.LtoRvalue < 0.01F)
			{
				if (gumija_control2.inair == 0)
				{
					// Material.color returns a copy, so the alpha is changed on the copy and
					// written back.
					UnityEngine.Color pauseColor = this.pauseBut.renderer.material.color;
					pauseColor.a = 0.2F;
					this.pauseBut.renderer.material.color = pauseColor;
					GUI_elementi.pauseEnabled = false;
				}
				else
				{
					UnityEngine.Color pauseColor = this.pauseBut.renderer.material.color;
					pauseColor.a = 1;
					this.pauseBut.renderer.material.color = pauseColor;
					GUI_elementi.pauseEnabled = true;
				}
			}
			else
			{
				UnityEngine.Color pauseColor = this.pauseBut.renderer.material.color;
				pauseColor.a = 1;
				this.pauseBut.renderer.material.color = pauseColor;
				GUI_elementi.pauseEnabled = true;
			}
		}
		else
		{
			UnityEngine.Color pauseColor = this.pauseBut.renderer.material.color;
			pauseColor.a = 1;
			this.pauseBut.renderer.material.color = pauseColor;
			GUI_elementi.pauseEnabled = true;
		}
		// The idle view is offered if any of these holds; otherwise only the idle material is
		// dimmed, while next and backFromIdle keep their alpha.
		if (gumija_control2.speks <= 35 || gumija_control2.LtoRvalue < 0.7F || gumija_control2.inair != 0 || score_system.startcounting != 0)
		{
			this.idleEnabled = true;
			UnityEngine.Color idleColor = this.idle.color;
			idleColor.a = 1;
			this.idle.color = idleColor;
			UnityEngine.Color nextColor = this.next.color;
			nextColor.a = 1;
			this.next.color = nextColor;
			UnityEngine.Color backColor = this.backFromIdle.color;
			backColor.a = 1;
			this.backFromIdle.color = backColor;
		}
		else
		{
			this.idleEnabled = false;
			UnityEngine.Color idleColor = this.idle.color;
			idleColor.a = 0.2F;
			this.idle.color = idleColor;
		}
		// change_resolution only stores the new size; the rectangles built in Start are not
		// recomputed.
		if (this.last_height != UnityEngine.Screen.height || this.last_width != UnityEngine.Screen.width)
		{
			this.change_resolution();
		}
		this.last_height = UnityEngine.Screen.height;
		this.last_width = UnityEngine.Screen.width;
		// The GameObject name doubles as a state tag that OnGUI compares against "next", "idle"
		// and "idling"; grounded takes priority over materialChoice.
		if (score_system.grounded == 1)
		{
			this.idleBut.renderer.material = this.next;
			this.idleBut.name = "next";
		}
		else if (GUI_elementi.materialChoice == 0)
		{
			this.idleBut.renderer.material = this.idle;
			this.idleBut.name = "idle";
		}
		else if (GUI_elementi.materialChoice == 1)
		{
			this.idleBut.renderer.material = this.backFromIdle;
			this.idleBut.name = "idling";
		}
		if (score_system.grounded != 1 && gumija_control2.inair == 1)
		{
			this.idleBut.renderer.enabled = false;
		}
		else
		{
			this.idleBut.renderer.enabled = true;
		}
		// Movement is scaled by deltaTime, so the distance depends on the frame rate: at 60 fps
		// each 0.075 s phase covers about 4 to 5 frames of roughly 0.0033 units each.
		if (GUI_elementi.animate == 1)
		{
			this.idleBut.Translate(0, 0, UnityEngine.Time.deltaTime / 5, UnityEngine.Space.Self);
		}
		else if (GUI_elementi.animate == -1)
		{
			this.idleBut.Translate(0, 0, -UnityEngine.Time.deltaTime / 5, UnityEngine.Space.Self);
		}
		else if (GUI_elementi.animate == 2)
		{
			this.pauseBut.Translate(0, 0, UnityEngine.Time.deltaTime / 5, UnityEngine.Space.Self);
		}
		else if (GUI_elementi.animate == -2)
		{
			this.pauseBut.Translate(0, 0, -UnityEngine.Time.deltaTime / 5, UnityEngine.Space.Self);
		}
	}
	public virtual  void change_resolution ()
	{
		this.last_height = UnityEngine.Screen.height;
		this.last_width = UnityEngine.Screen.width;
	}
	/// <summary>
	/// Plays the pause-button press, then freezes the game and hands over to the pause state.
	/// </summary>
	public virtual  System.Collections.IEnumerator reset_draw ()
	{
		GUI_elementi.animate = 2;
		yield return new UnityEngine.WaitForSeconds(0.075F);
		GUI_elementi.animate = -2;
		yield return new UnityEngine.WaitForSeconds(0.075F);
		GUI_elementi.animate = 0;
		yield return new UnityEngine.WaitForSeconds(0.15F);
		// The waits above use scaled time, so timeScale is set to 0 only after they finish; set
		// earlier, the WaitForSeconds calls would never end.
		this.pauseBut.localPosition = this.storedPosition2;
		pause.paused = true;
		UnityEngine.Time.timeScale = 0;
		((highscore)this.GetComponent(typeof(highscore))).enabled = false;
		// Disabling this component runs OnDisable, which sets Bezier.loading and hides both 3D
		// buttons.
		this.enabled = false;
	}
	public virtual  System.Collections.IEnumerator next_click ()
	{
		GUI_elementi.animate = 1;
		yield return new UnityEngine.WaitForSeconds(0.075F);
		GUI_elementi.animate = -1;
		yield return new UnityEngine.WaitForSeconds(0.075F);
		GUI_elementi.animate = 0;
		this.idleBut.localPosition = this.storedPosition;
		// After the press animation, resets the shot timer and the first-collision flag to prepare
		// the next attempt.
		score_system.time1 = 0;
		ezis_collision.first_collision = 1;
	}
	/// <summary>
	/// Enters the idle camera view: the camera_idle script takes over and gumija_control2 stops.
	/// </summary>
	public virtual  System.Collections.IEnumerator Overview ()
	{
		GUI_elementi.animate = 1;
		yield return new UnityEngine.WaitForSeconds(0.075F);
		GUI_elementi.animate = -1;
		yield return new UnityEngine.WaitForSeconds(0.075F);
		GUI_elementi.animate = 0;
		this.idleBut.renderer.material = this.backFromIdle;
		this.idle_script.enabled = true;
		this.GControl.enabled = false;
		// Keeps Update showing backFromIdle and naming the button "idling" on later frames.
		GUI_elementi.materialChoice = 1;
		yield return new UnityEngine.WaitForSeconds(0.15F);
		this.idleBut.localPosition = this.storedPosition;
	}
	/// <summary>
	/// Only plays the press animation; it does not change materialChoice or the enabled scripts.
	/// </summary>
	public virtual  System.Collections.IEnumerator animateidle ()
	{
		GUI_elementi.animate = 1;
		yield return new UnityEngine.WaitForSeconds(0.075F);
		GUI_elementi.animate = -1;
		yield return new UnityEngine.WaitForSeconds(0.075F);
		GUI_elementi.animate = 0;
		this.idleBut.localPosition = this.storedPosition;
	}
	public virtual  void heavyEnable ()
	{
		this.heavyParts[0].renderer.enabled = true;
		this.heavyParts[1].renderer.enabled = false;
		this.heavyParts[2].renderer.enabled = true;
		// Flag read by OnGUI, where a click on the light hedgehog icon is accepted only while it
		// is 1.
		gumija_control2.hHog = 1;
	}
	public virtual  void heavyDisable ()
	{
		this.heavyParts[0].renderer.enabled = false;
		this.heavyParts[1].renderer.enabled = true;
		this.heavyParts[2].renderer.enabled = false;
		gumija_control2.hHog = 0;
	}
	/// <summary>
	/// Unity can call OnGUI several times per frame, and GetButtonDown stays true for that whole
	/// frame. The else-if chain lets at most one action run per call, and the 0.25 s lastClick
	/// guard keeps rose and apple from being spent twice for one click. The drawing at the end runs
	/// on every call.
	/// </summary>
	public virtual  void OnGUI ()
	{
		// Operator precedence makes this read as a click inside pauseRect or the Menu key, and in
		// both cases pauseEnabled must be true.
		if ((this.pauseRect.Contains(UnityEngine.Event.current.mousePosition) && UnityEngine.Input.GetButtonDown("Fire1") || UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Menu)) && GUI_elementi.pauseEnabled == true)
		{
			// Saves the tutorial page so the pause state can restore it, then hides the tutorial
			// during the pause.
			pause.tempPage = tutorial.page;
			if (this.tut)
			{
				this.tut.enabled = false;
			}
			this.draw = 1;
			this.StartCoroutine_Auto(this.reset_draw());
		}
		else
		{
			if (this.idleRect.Contains(UnityEngine.Event.current.mousePosition) && UnityEngine.Input.GetButtonDown("Fire1") && this.idleBut.name == "idle" && this.idleEnabled == true && gumija_control2.inair == 0)
			{
				this.StartCoroutine_Auto(this.Overview());
			}
			else
			{
				if (this.idleRect.Contains(UnityEngine.Event.current.mousePosition) && UnityEngine.Input.GetButtonDown("Fire1") && this.idleBut.name == "next")
				{
					this.StartCoroutine_Auto(this.next_click());
				}
				else
				{
					if (this.idleRect.Contains(UnityEngine.Event.current.mousePosition) && UnityEngine.Input.GetButtonDown("Fire1") && this.idleBut.name == "idling")
					{
						this.StartCoroutine_Auto(this.animateidle());
					}
					else
					{
						// Heavy is not decremented here; a repeated call in the same frame only
						// sets the same renderers and flags again.
						if (this.heavyRect.Contains(UnityEngine.Event.current.mousePosition) && UnityEngine.Input.GetButtonDown("Fire1") && gumija_control2.inair == 0)
						{
							// With no heavy items, the click opens the shop: pause is flagged, the
							// pause component is disabled, the shop is enabled and this HUD is
							// switched off.
							if (GUI_elementi.heavyLives <= 0)
							{
								shop.chosen = 0;
								pause.paused = true;
								((pause)this.GetComponent(typeof(pause))).enabled = false;
								shop.nobide = 0;
								((shop)this.GetComponent(typeof(shop))).enabled = true;
								this.enabled = false;
							}
							else
							{
								// On scene 6 the tutorial jumps to page 40 until the saved page
								// reaches 45; after that it is turned off with page -1.
								if (UnityEngine.Application.loadedLevel == 6 && this.tut)
								{
									this.tempPage = UnityEngine.PlayerPrefs.GetInt("page");
									if (this.tempPage < 45)
									{
										this.tut.enabled = true;
										tutorial.page = 40;
									}
									else
									{
										UnityEngine.MonoBehaviour.print("disable");
										tutorial.page = -1;
										this.tut.enabled = false;
									}
								}
								ezis_sounds.heavyPick = 1;
								this.heavyEnable();
							}
						}
						else
						{
							if (this.hedghehogRect.Contains(UnityEngine.Event.current.mousePosition) && UnityEngine.Input.GetButtonDown("Fire1") && gumija_control2.hHog == 1 && gumija_control2.inair == 0)
							{
								ezis_sounds.lightPick = 1;
								this.heavyDisable();
							}
							else
							{
								// Only one rose effect may be active at a time, since rosecount
								// must be 0.
								if (this.roseRect.Contains(UnityEngine.Event.current.mousePosition) && UnityEngine.Input.GetButtonDown("Fire1") && UnityEngine.Time.realtimeSinceStartup > this.lastClick + 0.25F && rose_collision.rosecount == 0 && gumija_control2.inair == 0)
								{
									// Roses picked up in the level are spent before stored ones.
									// With roseCount 2 and pickedRoses 1, the first use leaves 2
									// and 0; the next one lowers roseCount to 1 and also lowers
									// the tmp_item_trajectory preference.
									if (GUI_elementi.roseCount + rose_collision.pickedRoses > 0)
									{
										if (UnityEngine.Application.loadedLevel == 5 && this.tut && UnityEngine.PlayerPrefs.GetInt("page") < 37)
										{
											this.tut.enabled = true;
											tutorial.page = 35;
										}
										rose_collision.rosecount++;
										if (rose_collision.pickedRoses > 0)
										{
											rose_collision.pickedRoses--;
										}
										else
										{
											UnityEngine.PlayerPrefs.SetInt("tmp_item_trajectory", UnityEngine.PlayerPrefs.GetInt("tmp_item_trajectory") - 1);
											GUI_elementi.roseCount--;
										}
										this.lastClick = UnityEngine.Time.realtimeSinceStartup;
									}
									else
									{
										shop.chosen = 0;
										shop.nobide = 0;
										pause.paused = true;
										((pause)this.GetComponent(typeof(pause))).enabled = false;
										((shop)this.GetComponent(typeof(shop))).enabled = true;
										this.enabled = false;
									}
								}
								else
								{
									// Blocked while an apple effect is already active, because
									// x2enabled must be 0.
									if (x2_colision.x2enabled == 0 && this.appleRect.Contains(UnityEngine.Event.current.mousePosition) && UnityEngine.Input.GetButtonDown("Fire1") && UnityEngine.Time.realtimeSinceStartup > this.lastClick + 0.25F)
									{
										if (GUI_elementi.x2Count <= 0)
										{
											shop.chosen = 0;
											shop.nobide = 0;
											pause.paused = true;
											((pause)this.GetComponent(typeof(pause))).enabled = false;
											((shop)this.GetComponent(typeof(shop))).enabled = true;
											this.enabled = false;
										}
										else
										{
											// On scene 5 the tutorial page is moved forward to 38
											// and saved; on any other scene, or once it has been
											// passed, a present tutorial is closed with page -1.
											if (UnityEngine.Application.loadedLevel == 5 && this.tut && UnityEngine.PlayerPrefs.GetInt("page") < 38)
											{
												UnityEngine.MonoBehaviour.print("here1");
												this.tut.enabled = true;
												tutorial.page = 38;
												UnityEngine.PlayerPrefs.SetInt("page", 38);
											}
											else
											{
												if (this.tut)
												{
													UnityEngine.MonoBehaviour.print("disable2");
													tutorial.page = -1;
													this.tut.enabled = false;
												}
											}
											// Sets the balloon counter to 10 and raises the effect
											// and audio flags, then spends one apple from both the
											// static count and the temporary preference.
											baloon_collision.popedBaloons = 10;
											x2_colision.forceAudio = 1;
											x2_colision.x2enabled = 1;
											UnityEngine.PlayerPrefs.SetInt("tmp_item_apples", UnityEngine.PlayerPrefs.GetInt("tmp_item_apples") - 1);
											GUI_elementi.x2Count--;
											this.lastClick = UnityEngine.Time.realtimeSinceStartup;
										}
									}
								}
							}
						}
					}
				}
			}
		}
		if (GUI_elementi.x2Count > 0)
		{
			UnityEngine.GUI.DrawTexture(this.appleRect, this.appleTxt, UnityEngine.ScaleMode.ScaleToFit, true, 0);
		}
		else
		{
			UnityEngine.GUI.DrawTexture(this.appleRect, this.appleEmpty, UnityEngine.ScaleMode.ScaleToFit, true, 0);
		}
		// The "x" prefix is used only below 10: 7 shows "x7", while 12 shows "12", so that wider
		// numbers still fit.
		UnityEngine.GUI.Label(this.appleRect, Boo.Lang.Runtime.RuntimeServices.op_Addition(GUI_elementi.x2Count >= 10 ? string.Empty : "x", GUI_elementi.x2Count), this.guiStyleLeft);
		if (GUI_elementi.roseCount + rose_collision.pickedRoses > 0)
		{
			UnityEngine.GUI.DrawTexture(this.roseRect, this.rose, UnityEngine.ScaleMode.ScaleToFit, true, 0);
		}
		else
		{
			UnityEngine.GUI.DrawTexture(this.roseRect, this.trajEmpty, UnityEngine.ScaleMode.ScaleToFit, true, 0);
		}
		// The count shown is stored plus picked-up roses, matching the test that decides whether a
		// rose can be used.
		UnityEngine.GUI.Label(this.roseRect, Boo.Lang.Runtime.RuntimeServices.op_Addition(GUI_elementi.roseCount + rose_collision.pickedRoses >= 10 ? string.Empty : "x", GUI_elementi.roseCount + rose_collision.pickedRoses), this.guiStyleLeft);
		UnityEngine.GUI.DrawTexture(this.hedghehogRect, this.hedghehog, UnityEngine.ScaleMode.ScaleToFit, true, 0);
		UnityEngine.GUI.Label(this.hedghehogRect, Boo.Lang.Runtime.RuntimeServices.op_Addition(GUI_elementi.lives >= 10 ? string.Empty : "x", GUI_elementi.lives), this.guiStyleLeft);
		if (GUI_elementi.heavyLives > 0)
		{
			UnityEngine.GUI.DrawTexture(this.heavyRect, this.heavyHedgHog, UnityEngine.ScaleMode.ScaleToFit, true, 0);
		}
		else
		{
			UnityEngine.GUI.DrawTexture(this.heavyRect, this.heavyEmpty, UnityEngine.ScaleMode.ScaleToFit, true, 0);
		}
		UnityEngine.GUI.Label(this.heavyRect, Boo.Lang.Runtime.RuntimeServices.op_Addition(GUI_elementi.heavyLives >= 10 ? string.Empty : "x", GUI_elementi.heavyLives), this.guiStyleLeft);
		// The score target on the leaf is shown only until totalScore reaches
		// highscore.staticScore; season 2 uses a different texture.
		if (score_system.totalScore < highscore.staticScore)
		{
			if (GUI_elementi.season_ico == 0 || GUI_elementi.season_ico == 1)
			{
				UnityEngine.GUI.DrawTexture(this.lapaRect, this.lapa, UnityEngine.ScaleMode.ScaleToFit, true, 0);
			}
			else
			{
				if (GUI_elementi.season_ico == 2)
				{
					UnityEngine.GUI.DrawTexture(this.lapaRect, this.score_davanas, UnityEngine.ScaleMode.ScaleToFit, true, 0);
				}
			}
			UnityEngine.GUI.Label(this.labelScoreToReach, highscore.staticScore.ToString(), this.guiStyle);
		}
		// Enemy counters are drawn only while some of that type are left, so their icons disappear
		// at zero.
		if (score_system.baloonsleft > 0)
		{
			UnityEngine.GUI.DrawTexture(this.baloonRect, this.redbaloon, UnityEngine.ScaleMode.ScaleToFit, true, 0);
			UnityEngine.GUI.Label(this.baloonRect, Boo.Lang.Runtime.RuntimeServices.op_Addition("x", score_system.baloonsleft), this.guiStyleLeft);
		}
		if (score_system.swatleft > 0)
		{
			UnityEngine.GUI.DrawTexture(this.swatrect, this.swatbaloon, UnityEngine.ScaleMode.ScaleToFit, true, 0);
			UnityEngine.GUI.Label(this.swatrect, Boo.Lang.Runtime.RuntimeServices.op_Addition("x", score_system.swatleft), this.guiStyleLeft);
		}
		if (score_system.clownsLeft > 0)
		{
			UnityEngine.GUI.DrawTexture(this.clownRect, this.clownTexture, UnityEngine.ScaleMode.ScaleToFit, true, 0);
			UnityEngine.GUI.Label(this.clownRect, Boo.Lang.Runtime.RuntimeServices.op_Addition("x", score_system.clownsLeft), this.guiStyleLeft);
		}
		// The banner and doors textures follow season_ico; a value outside 0 to 2 draws neither.
		if (GUI_elementi.season_ico == 0)
		{
			UnityEngine.GUI.DrawTexture(this.lapasRect, this.lapas, UnityEngine.ScaleMode.ScaleToFit, true, 0);
			UnityEngine.GUI.DrawTexture(this.doorsRect, this.doors[0], UnityEngine.ScaleMode.ScaleToFit, true, 0);
		}
		else
		{
			if (GUI_elementi.season_ico == 1)
			{
				UnityEngine.GUI.DrawTexture(this.lapasRect, this.lapas, UnityEngine.ScaleMode.ScaleToFit, true, 0);
				UnityEngine.GUI.DrawTexture(this.doorsRect, this.doors[1], UnityEngine.ScaleMode.ScaleToFit, true, 0);
			}
			else
			{
				if (GUI_elementi.season_ico == 2)
				{
					UnityEngine.GUI.DrawTexture(this.lapasRect, this.davanas, UnityEngine.ScaleMode.ScaleToFit, true, 0);
					UnityEngine.GUI.DrawTexture(this.doorsRect, this.doors[2], UnityEngine.ScaleMode.ScaleToFit, true, 0);
				}
			}
		}
		// Score and level number are drawn after the banner so they appear on top of it.
		UnityEngine.GUI.Label(this.scoreRect, Boo.Lang.Runtime.RuntimeServices.op_Addition(score_system.totalScore, string.Empty), this.lapasStyle);
		UnityEngine.GUI.Label(this.doorsLabelRect, this.levelNumber, this.bigStyle);
	}
}
