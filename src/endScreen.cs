/*
 * Runs the end-of-level screen once score_system.end1 is set: OnGUI grows and drops the win or
 * loss banner, Update then slides in the background, buttons and Facebook panel and counts the
 * points up category by category, and taps are routed by raycast to replay, next level, shop,
 * posting or the achievement hint. The animation is driven by timestamps (winTime, startMovement)
 * and the stage counter onceTime: 0 while the banner plays, 1 when OnGUI starts the slide, 2
 * during the final glide, and 3 once the panels are in place. Most state is shared through static
 * fields of other components, such as score_system, GUI_elementi, FacebookUIManager and the
 * achievement counters, which this class reads each frame and clears on leaving.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class endScreen : MonoBehaviour
{
	public Texture2D[] achiTexture;
	public Texture2D[] hHogTexture;
	public Texture2D[] doorTexture;
	public GameObject achiMaterial;
	public GameObject hHogMaterial;
	public GameObject missionMaterial;
	public GameObject[] Buttons;
	/// <summary>
	/// Per-button press state for indices 0 to 2 (refresh, next, shop), advanced by fwdMovement.
	/// </summary>
	public butPos[] fwdButton;
	public int aPosition;
	/// <summary>
	/// Holds the lives count when Start ends; pointCalc subtracts the current lives from it to get
	/// hedgehogLight.
	/// </summary>
	public int lastFacebookFriends;
	public int hedgehogStartLives;
	/// <summary>
	/// Counted values per category: [0] level score, [1] lives bonus, [2] achievement bonus, [3]
	/// Facebook bonus; pointText[4] shows their sum.
	/// </summary>
	public float[] points;
	public TextMesh levelNr;
	public RaycastHit hit;
	public Ray ray;
	public Camera endCamera;
	public float lastTimeStars;
	public bool clicked;
	/// <summary>
	/// One flag per points category; pointStars sets each before its star burst, and a tap in
	/// Update sets all of them to skip the sequence.
	/// </summary>
	public bool[] starsPlayed;
	public TextMesh[] pointText;
	public TextMesh hCount;
	[System.NonSerialized]
	public static bool thisEnabled;
	[System.NonSerialized]
	public static bool levelEnd;
	public int done;
	public int hedgehogLight;
	[System.NonSerialized]
	public static int hedgehogHeavy;
	[System.NonSerialized]
	public static int facebookFriends;
	[System.NonSerialized]
	public static GameObject ezis_inair;
	public Vector3 ezis_velocity;
	public bool onceDialogPoints;
	public int once;
	[System.NonSerialized]
	public static bool achiCompleted;
	[System.NonSerialized]
	public static bool win;
	public Texture2D clickedReplay;
	public Texture2D clickedNext;
	public Vector3 buttonScale;
	public Texture2D[] zvjozdockha;
	public Rect starsRect;
	public Rect starsRect2;
	public Rect starsRect3;
	public Rect starsRect4;
	public Rect starsRect5;
	public Rect starsRect6;
	/// <summary>
	/// Star burst state: draw is 0 while reset's one-second window runs; ydivision sets the burst's
	/// height as Screen.height / ydivision, and values at or below zero hide it; textureChange
	/// picks zvjozdockha[0] or [1].
	/// </summary>
	public float yPos;
	public int onceRandomize;
	public Vector2 starSpeed1;
	public Vector2 starSpeed2;
	public Vector2 starSpeed3;
	public Vector2 starSpeed4;
	public Vector2 starSpeed5;
	public Vector2 starSpeed6;
	public bool finished;
	public float xoffset;
	public float yoffset;
	public int draw;
	public float ydivision;
	public int textureChange;
	public int drawFirst;
	public int firstLaunch;
	public int forcedisable;
	public tutorial tut;
	public int temptutOn;
	public Texture2D losTexture;
	public Texture2D winTexture;
	public Rect winRect;
	public Transform endScreenBG;
	public Transform facebook;
	public Transform buttons;
	public Transform endScreenBGPos;
	public Transform facebookPos;
	public Transform buttonsPos;
	public Transform endScreenBlack;
	/// <summary>
	/// Time.time when the slide-in began; OnGUI sets it once the banner has left the screen.
	/// </summary>
	public float startMovement;
	public float winTime;
	public float speed;
	public int onceTime;
	public int tempPage;
	public bool postedFB;
	public int loadedlevel;
	public int unlockedLVL;
	public shop shopp;
	/// <summary>
	/// Set to 1 by nextClick; it stops pointCalc in Update and blocks a second tap on the next
	/// button.
	/// </summary>
	public int stopCalcPoints;
	/// <summary>
	/// amount and direction drive the next button's pulse: direction is 1, then -1, then 0 in
	/// ChangeDir, and amount grows or shrinks with it.
	/// </summary>
	public float amount;
	public int direction;
	public pause pause1;
	public virtual void Start ()
	{
		postedFB = false;
		forcedisable = 0;
		ydivision = -500;
		StartCoroutine_Auto(reset());
		xoffset = 0;
		onceDialogPoints = false;
		lastTimeStars = -2;
		starsPlayed[0] = starsPlayed[1] = starsPlayed[2] = starsPlayed[3] = false;
		points[0] = points[1] = points[2] = points[3] = 0;
		// This reads loading.season before the lines below recompute it for the current level.
		missionMaterial.renderer.material.mainTexture = doorTexture[loading.season];
		levelNr.text = ((Application.loadedLevel - 1)).ToString();
		string achievement = null;
		achievement = PlayerPrefs.GetString("achi");
		// The "achi" pref is a comma-separated list with one entry per level, starting at scene
		// index 2; an entry of "0" counts as completed. For example, scene 5 reads entry 3.
		string[] achiArray = achievement.Split(new char[]{char.Parse(",")});
		if (achiArray[Application.loadedLevel - 2] != "0")
		{
			achiCompleted = false;
		}
		else
		{
			achiCompleted = true;
		}
		// Season comes from the level offset (scene index - 2): below 53 gives 0, 53 to 72 gives
		// 1, and 73 or more gives 2. For example, scene 60 gives offset 58 and season 1.
		if ((Application.loadedLevel - 2) < 53)
		{
			loading.season = 0;
		}
		else if ((Application.loadedLevel - 2) >= 53 && (Application.loadedLevel - 2) < 73)
		{
			loading.season = 1;
		}
		else if ((Application.loadedLevel - 2) >= 73)
		{
			loading.season = 2;
		}
		buttonScale = Buttons[1].transform.localScale;
		clicked = false;
		// On a loss the next button is destroyed and Buttons[1] is pointed at the replay button,
		// so the pulse in ChangeDir and Update scales the replay button instead.
		if (!win)
		{
			Destroy(Buttons[1]);
			Buttons[0].renderer.material.mainTexture = clickedReplay;
			Buttons[1] = Buttons[0];
		}
		else
		{
			Buttons[1].renderer.material.mainTexture = clickedNext;
		}
		score_system.finished = true;
		aPosition = 0;
		// This uses hedgehogStartLives before the next line replaces it with the current lives.
		hCount.text = "x" + (hedgehogStartLives - GUI_elementi.lives) + " ";
		lastFacebookFriends = 1;
		hedgehogStartLives = GUI_elementi.lives;
	}

	public virtual void OnEnable ()
	{
		// Starts the banner clock. startMovement is set 100 s in the past so that every slide-in
		// window in Update has already expired until OnGUI sets it again.
		winTime = Time.time;
		speed = 24;
		startMovement = Time.time - 100;
		if (Application.loadedLevel == 2)
		{
			tut.enabled = true;
			print("her1e");
		}
		else
		{
			tut.enabled = false;
			print("here");
		}
		if (Application.loadedLevel != 2 && Application.loadedLevel != 5 && win && !tut)
		{
			// Saves the previous "tutON2" value so that OnDestroy can restore it if it still holds
			// the 2 written here.
			temptutOn = PlayerPrefs.GetInt("tutON2");
			PlayerPrefs.SetInt("tutON2", 2);
			tut = ((tutorial)(Instantiate(tut, transform.position, transform.rotation)));
			tutorial.page = -1;
			tut.enabled = false;
		}
	}

	public virtual void OnDestroy ()
	{
		// Clears the static achievement counters so that the next scene starts from zero; these
		// are statics and would otherwise carry over between scene loads.
		Destroy(GameObject.Find("items_full"));
		achi03.startReg = 0;
		achi03.done = 0;
		achi08.done = 0;
		achi07.launchHit = 0;
		achi06.finished = 0;
		achi01.diamondPick = 0;
		achi02.baloonHit = 0;
		achi04.yellowbaloons = 0;
		achi09.boxCount = 0;
		achi05.fail = 0;
		achi11.lost = 0;
		achi07.fail = 0;
		achiStarter.once = 0;
		if (PlayerPrefs.GetInt("tutON2") == 2)
		{
			PlayerPrefs.SetInt("tutON2", temptutOn);
		}
	}

	public virtual IEnumerator refreshclick ()
	{
		Destroy(GameObject.Find("items_full"));
		achi10.hit = 0;
		rose_collision.rosecount = 0;
		// Snapshots item counts into tmp_ keys; nextClick copies them back into the real keys.
		PlayerPrefs.SetInt("tmp_item_apples", PlayerPrefs.GetInt("item_apples"));
		PlayerPrefs.SetInt("tmp_item_trajectory", PlayerPrefs.GetInt("item_trajectory"));
		PlayerPrefs.SetInt("tmp_item_heavy", PlayerPrefs.GetInt("item_heavy"));
		ezis_sounds.stopAllAudio();
		done = 1;
		// WaitForSeconds runs on scaled time, so timeScale is restored to 1 first; at a timeScale
		// of 0 the wait would never end.
		Time.timeScale = 1f;
		yield return new WaitForSeconds(0.15f);
		score_system.baloonsleft = 0;
		GUI_elementi.lives = 3;
		ezis_collision.first_collision = 0;
		score_system.totalScore = 0;
		score_system.startcounting = 0;
		((loading)GetComponent(typeof(loading))).enabled = true;
		this.enabled = false;
		// The scene change only takes effect after the current frame, so the stats post and the
		// counter resets below still run. The post sends the level name and device id.
		Application.LoadLevel(Application.loadedLevel);
		WWWForm form = new WWWForm();
		form.AddField("lvl", Application.loadedLevelName);
		form.AddField("uid", SystemInfo.deviceUniqueIdentifier.ToString());
		WWW www = new WWW("http://stats.example/ezis/testData/setLvlRefresh.php", form);
		achiStarter.redBaloons = 0;
		achiStarter.yellowBaloons = 0;
		achiStarter.swatBaloons = 0;
		achiStarter.clownBaloons = 0;
		achiStarter.boxes = 0;
		achiStarter.mucas = 0;
		achiStarter.bales = 0;
		achiStarter.bottles = 0;
		achiStarter.flyTime = 0;
		achiStarter.once = 0;
		score_system.totalScore = 0;
	}

	/// <summary>
	/// Each entry moves forward, then backward, then stops. Lerp(a, a - 1, t) equals a - t, so a
	/// button moves a fixed 5 units per second: 0.2 s to reach z = -1 and 0.2 s to return to 0.
	/// </summary>
	public virtual void fwdMovement ()
	{
		for (int i = 0; i < 3; i++)
		{
			if (fwdButton[i] == butPos.forward)
			{
				Buttons[i].transform.localPosition = Vector3.Lerp(Buttons[i].transform.localPosition, new Vector3(Buttons[i].transform.localPosition.x, Buttons[i].transform.localPosition.y, Buttons[i].transform.localPosition.z - 1), (Time.deltaTime * 5));
				if (Buttons[i].transform.localPosition.z <= -1)
				{
					fwdButton[i] = butPos.backward;
				}
			}
			else if (fwdButton[i] == butPos.backward)
			{
				Buttons[i].transform.localPosition = Vector3.Lerp(Buttons[i].transform.localPosition, new Vector3(Buttons[i].transform.localPosition.x, Buttons[i].transform.localPosition.y, Buttons[i].transform.localPosition.z + 1), (Time.deltaTime * 5));
				if (Buttons[i].transform.localPosition.z >= 0)
				{
					fwdButton[i] = butPos.stopped;
				}
			}
		}
	}

	/// <summary>
	/// Sets all four categories to their final values at once. A tap, nextClick and the end of
	/// pointCalc all use it. The Facebook tier gives 100 per friend below 10; then 1000 + 50 per
	/// friend above 10 up to 29; then 2000 + 20 per friend above 30 up to 79; then 3000 + 10 per
	/// friend above 80. For example, 35 friends give 2100. points[2] is only set when
	/// achiCompleted; otherwise it keeps its current value.
	/// </summary>
	public virtual IEnumerator pointCalcMomental ()
	{
		points[0] = score_system.totalScore;
		points[1] = ((GUI_elementi.lives * 75));
		if (achiCompleted)
		{
			points[2] = 1000;
		}
		points[3] = ((facebookFriends < 10) ? (facebookFriends * 100) : (1000 + ((facebookFriends - 10) < 20 ? ((facebookFriends - 10) * 50) : (((facebookFriends - 30) < 50 ? ((facebookFriends - 30) * 20) : (1000 + (facebookFriends - 80) * 10)) + 1000))));
		// The 1000 posting bonus is added only after a post has finished, which sets postedFB in
		// finishPosting; the 1000 share-dialog bonus once Update has added it (onceDialogPoints).
		points[3] = points[3] + ((!postedFB) ? 0 : 1000) + ((!onceDialogPoints) ? 0 : 1000);
		pointText[0].text = points[0].ToString();
		pointText[1].text = "+" + points[1].ToString();
		pointText[2].text = "+" + points[2].ToString();
		pointText[3].text = "+" + points[3].ToString();
		pointText[4].text = (points[0] + points[1] + points[2] + points[3]).ToString();
		FacebookUIManager.totalPoints = ((int)(points[0] + points[1] + points[2] + points[3]));
		FacebookUIManager.gotPoints = true;
		yield return new WaitForSeconds(1);
		lastTimeStars = Time.realtimeSinceStartup;
	}

	public virtual IEnumerator pointStars ()
	{
		// Each phase places one burst at its category's row (11 is highest and 2.85 lowest, since
		// y = height / ydivision) and switches to the second star texture when that category earns
		// nothing. The 1.01 s wait slightly outlasts reset's one-second draw window.
		if (!starsPlayed[0])
		{
			// firstLaunch = 1 lets Update start reset whenever draw returns to 1.
			firstLaunch = 1;
			ydivision = 11;
			if (score_system.totalScore <= 0)
			{
				textureChange = 1;
			}
			starsPlayed[0] = true;
			yield return new WaitForSeconds(1.01f);
		}
		if (!starsPlayed[1])
		{
			firstLaunch = 1;
			ydivision = 5.85f;
			if ((GUI_elementi.lives * 75) <= 0)
			{
				textureChange = 1;
			}
			starsPlayed[1] = true;
			yield return new WaitForSeconds(1.01f);
		}
		if (!starsPlayed[2])
		{
			firstLaunch = 1;
			ydivision = 3.85f;
			if (!achiCompleted)
			{
				textureChange = 1;
			}
			starsPlayed[2] = true;
			yield return new WaitForSeconds(1.01f);
		}
		if (!starsPlayed[3])
		{
			firstLaunch = 1;
			ydivision = 2.85f;
			if (facebookFriends <= 0)
			{
				textureChange = 1;
			}
			starsPlayed[3] = true;
			yield return new WaitForSeconds(1.01f);
			// Stops Update's star animation and restart once the last burst has finished.
			finished = true;
		}
	}

	/// <summary>
	/// Runs each frame from Update once onceTime is at least 2. Only the first category below its
	/// target advances, by target × deltaTime, so each fills in about one second. For example, a
	/// score of 3000 at 60 fps adds 50 per frame.
	/// </summary>
	public virtual void pointCalc ()
	{
		// points[0] is still zero on the first tally frame, so the star sequence starts then, once.
		if (points[0] == 0 && !starsPlayed[0])
		{
			StartCoroutine_Auto(pointStars());
		}
		hedgehogLight = hedgehogStartLives - GUI_elementi.lives;
		if (!(points[0] >= score_system.totalScore))
		{
			// This increment can overshoot, so the next branch snaps the previous category to its
			// exact target before counting its own.
			points[0] = points[0] + (score_system.totalScore / (1 / Time.deltaTime));
			pointText[0].text = Mathf.Round(points[0]).ToString();
		}
		else if (!(points[1] >= GUI_elementi.lives * 75))
		{
			if (!(points[0] < score_system.totalScore))
			{
				points[0] = score_system.totalScore;
				pointText[0].text = points[0].ToString();
			}
			points[1] = points[1] + ((GUI_elementi.lives * 75) / (1 / Time.deltaTime));
			pointText[1].text = "+" + (Mathf.Round(points[1]));
		}
		else if (!(points[2] >= 1000) && achiCompleted)
		{
			if (!(points[1] < GUI_elementi.lives * 75))
			{
				points[1] = GUI_elementi.lives * 75;
				pointText[1].text = "+" + points[1];
			}
			points[2] = points[2] + (1000 / (1 / Time.deltaTime));
			pointText[2].text = "+" + (Mathf.Round(points[2]));
		}
		else if (!(points[3] >= ((facebookFriends < 10) ? (facebookFriends * 100) : (1000 + ((facebookFriends - 10) < 20 ? ((facebookFriends - 10) * 50) : (((facebookFriends - 30) < 50 ? ((facebookFriends - 30) * 20) : (1000 + (facebookFriends - 80) * 10)) + 1000))))))
		{
			if (!(points[2] < 1000) && achiCompleted)
			{
				points[2] = 1000;
				pointText[2].text = "+" + points[2];
			}
			// The Facebook value is rounded every frame and clamped to its tier total just below.
			points[3] = points[3] + (((facebookFriends < 10) ? (facebookFriends * 100) : (1000 + ((facebookFriends - 10) < 20 ? ((facebookFriends - 10) * 50) : (((facebookFriends - 30) < 50 ? ((facebookFriends - 30) * 20) : (1000 + (facebookFriends - 80) * 10)) + 1000)))) / (1 / Time.deltaTime));
			points[3] = Mathf.Round(points[3]);
			if (!(points[3] <= ((facebookFriends < 10) ? (facebookFriends * 100) : (1000 + ((facebookFriends - 10) < 20 ? ((facebookFriends - 10) * 50) : (((facebookFriends - 30) < 50 ? ((facebookFriends - 30) * 20) : (1000 + (facebookFriends - 80) * 10)) + 1000))))))
			{
				points[3] = ((facebookFriends < 10) ? (facebookFriends * 100) : (1000 + ((facebookFriends - 10) < 20 ? ((facebookFriends - 10) * 50) : (((facebookFriends - 30) < 50 ? ((facebookFriends - 30) * 20) : (1000 + (facebookFriends - 80) * 10)) + 1000))));
			}
			pointText[3].text = "+" + (Mathf.Round(points[3]));
		}
		else
		{
			// Once every category is full, this branch is reached on every following frame.
			StartCoroutine_Auto(pointCalcMomental());
		}
		// Refreshes the total and publishes it to FacebookUIManager only when the shown text
		// differs from the current sum.
		if (pointText[4].text != (points[0] + points[1] + points[2] + points[3]).ToString())
		{
			pointText[4].text = ((Mathf.Round(points[0] + points[1] + points[2] + points[3]))).ToString();
			FacebookUIManager.totalPoints = ((int)(points[0] + points[1] + points[2] + points[3]));
			FacebookUIManager.gotPoints = true;
		}
	}

	public virtual IEnumerator shopping ()
	{
		// The 0.5 s delay covers the 0.4 s press animation from fwdMovement before the camera
		// switches to the shop view.
		yield return new WaitForSeconds(0.5f);
		endCamera.cullingMask = 1024;
		shopp.enabled = true;
		this.enabled = false;
	}

	public virtual IEnumerator nextClick ()
	{
		// StartCoroutine runs pointCalcMomental up to its first yield right away, so
		// FacebookUIManager.totalPoints is final before it is added to "pointsTotal" below.
		StartCoroutine_Auto(pointCalcMomental());
		Destroy(GameObject.Find("items_full"));
		achi10.hit = 0;
		PlayerPrefs.SetInt("item_apples", PlayerPrefs.GetInt("tmp_item_apples"));
		PlayerPrefs.SetInt("item_trajectory", PlayerPrefs.GetInt("tmp_item_trajectory"));
		PlayerPrefs.SetInt("item_heavy", PlayerPrefs.GetInt("tmp_item_heavy"));
		PlayerPrefs.SetInt("pointsTotal", PlayerPrefs.GetInt("pointsTotal") + FacebookUIManager.totalPoints);
		stopCalcPoints = 1;
		GUI_elementi.lives = 1;
		bonusLEvel.ravenStatus = 0;
		ezis_sounds.stopAllAudio();
		Time.timeScale = 1f;
		yield return new WaitForSeconds(0.5f);
		score_system.baloonsleft = 0;
		((loading)GetComponent(typeof(loading))).enabled = true;
		this.enabled = false;
		score_system.end1 = false;
		achi04.yellowbaloons = 0;
		WWWForm form = new WWWForm();
		form.AddField("lvl", Application.loadedLevelName);
		// Sends the seconds played since GUI_elementi.lastLoad together with the level name and
		// device id.
		form.AddField("time", ((int)(Time.realtimeSinceStartup - GUI_elementi.lastLoad)));
		form.AddField("uid", SystemInfo.deviceUniqueIdentifier.ToString());
		WWW www = new WWW("http://stats.example/ezis/testData/setLvlTime.php", form);
		FacebookUIManager.setScore = true;
		score_system.totalScore = 0;
		yield return new WaitForSeconds(0.1f);
		// Because && binds tighter than ||, three cases load the next scene: winter bought with
		// scene 82 to levelCount - 5; desert bought with scene 53 to 82; or scene 52 or below and
		// under levelCount - 4. For example, scene 40 loads 41, while scene 60 without desert goes
		// to LevelSelection.
		if ((worldSelection.winterBought == 1 && Application.loadedLevel >= 82 && Application.loadedLevel < (Application.levelCount - 4)) || (worldSelection.desertBought == 1 && (Application.loadedLevel + 1) >= 54 && (Application.loadedLevel) <= 82 || (Application.loadedLevel + 2) <= 54 && (Application.loadedLevel) < (Application.levelCount - 4)))
		{
			Application.LoadLevel(Application.loadedLevel + 1);
		}
		else
		{
			Application.LoadLevel("LevelSelection");
		}
	}

	/// <summary>
	/// Seeds amount with one frame's time so that Update's amount &gt; 0 branch starts. The button
	/// grows for 0.5 s, shrinks for 0.5 s, and then has its scale restored to stop drift; Update
	/// restarts this whenever direction returns to 0, so the pulse repeats.
	/// </summary>
	public virtual IEnumerator ChangeDir ()
	{
		amount += Time.deltaTime;
		direction = 1;
		yield return new WaitForSeconds(0.5f);
		direction = -1;
		yield return new WaitForSeconds(0.5f);
		direction = 0;
		Buttons[1].transform.localScale = buttonScale;
		amount = 0;
	}

	/// <summary>
	/// Called by Update when FacebookUIManager.posToFB reaches 5; postedFB adds the posting bonus
	/// in pointCalcMomental, and resetting posToFB to 0 ends that check.
	/// </summary>
	public virtual void finishPosting ()
	{
		EtceteraAndroid.hideProgressDialog();
		postedFB = true;
		FacebookUIManager.posToFB = 0;
	}

	public virtual void Update ()
	{
		if (score_system.end1)
		{
			if (FacebookUIManager.posToFB == 5)
			{
				finishPosting();
			}
			// During the first 0.25 s the background drops at 2 × speed (48 units/s from
			// OnEnable's 24), the buttons rise at 40 units/s and the Facebook panel moves left at
			// 32 units/s.
			if (startMovement + 0.25f > Time.time)
			{
				endScreenBG.localPosition = new Vector3(endScreenBG.localPosition.x, (endScreenBG.localPosition.y - ((2 * speed)) * Time.deltaTime), endScreenBG.localPosition.z);
				buttons.localPosition = new Vector3(buttons.localPosition.x, buttons.localPosition.y + (40 * Time.deltaTime), buttons.localPosition.z);
				facebook.localPosition = new Vector3(facebook.localPosition.x - (32 * Time.deltaTime), facebook.localPosition.y, facebook.localPosition.z);
			}
			else if (startMovement + 0.975f > Time.time)
			{
				if (startMovement + 0.5f > Time.time)
				{
					speed -= ((48 * Time.deltaTime));
					endScreenBG.localPosition = new Vector3(endScreenBG.localPosition.x, (endScreenBG.localPosition.y + speed * Time.deltaTime), endScreenBG.localPosition.z);
				}
				else if (startMovement + 0.75f > Time.time)
				{
					endScreenBG.localPosition = new Vector3(endScreenBG.localPosition.x, (endScreenBG.localPosition.y - speed * Time.deltaTime), endScreenBG.localPosition.z);
					speed += ((48 * Time.deltaTime));
				}
				else if (startMovement + 0.85f > Time.time)
				{
					speed -= ((96 * Time.deltaTime));
					endScreenBG.localPosition = new Vector3(endScreenBG.localPosition.x, (endScreenBG.localPosition.y + speed * Time.deltaTime), endScreenBG.localPosition.z);
				}
				else if (startMovement + 0.95f > Time.time)
				{
					endScreenBG.localPosition = new Vector3(endScreenBG.localPosition.x, (endScreenBG.localPosition.y - speed * Time.deltaTime), endScreenBG.localPosition.z);
					speed += ((96 * Time.deltaTime));
				}
				else if (startMovement + 0.975f > Time.time)
				{
					speed -= ((192 * Time.deltaTime));
					endScreenBG.localPosition = new Vector3(endScreenBG.localPosition.x, (endScreenBG.localPosition.y + speed * Time.deltaTime), endScreenBG.localPosition.z);
				}
			}
			else if (onceTime == 1 || onceTime == 2)
			{
				onceTime = 2;
				FacebookUIManager.findwidth = true;
				// t = startMovement + 1.975 - Time.time falls from 1 at 0.975 s to 0 at 1.975 s.
				// Slerp(target, current, t) glides toward the target, and because Slerp clamps t,
				// positions equal the targets exactly from then on, so the equality test below can
				// pass.
				endScreenBG.position = Vector3.Slerp(endScreenBGPos.position, endScreenBG.position, (startMovement + 1.975f - Time.time));
				buttons.position = Vector3.Slerp(buttonsPos.position, buttons.position, (startMovement + 1.975f - Time.time));
				facebook.position = Vector3.Slerp(facebookPos.position, facebook.position, (startMovement + 1.975f - Time.time));
			}
			// Runs once, when all three panels are in place. It picks the tutorial page: 74 by
			// default; on scene 2 after a win, saved page 17 or below gives 19, 19 to 24 give the
			// saved page - 1, and others turn the tutorial off. Scene 6 gives 46.
			if (onceTime == 2 && endScreenBG.position == endScreenBGPos.position && buttons.position == buttonsPos.position && facebook.position == facebookPos.position)
			{
				onceTime = 3;
				tut.enabled = true;
				tutorial.page = 74;
				tempPage = PlayerPrefs.GetInt("page");
				if (Application.loadedLevel == 2 && tut && win)
				{
					if (tempPage <= 17)
					{
						tutorial.page = 19;
						tut.enabled = true;
					}
					else if (tempPage > 18 && tempPage <= 24)
					{
						tutorial.page = tempPage - 1;
						tut.enabled = true;
					}
					else
					{
						print("here1");
						tut.enabled = false;
						tutorial.page = -1;
					}
				}
				if (Application.loadedLevel == 6 && tut)
				{
					tut.enabled = true;
					tutorial.page = 46;
				}
				else if (Application.loadedLevel == 6 && !tut)
				{
					tutorial.page = -1;
				}
			}
			if (win != FacebookUIManager.win)
			{
				FacebookUIManager.win = win;
			}
			// Adds the share-dialog bonus of 1000 once; clearing dialogCompleted and setting
			// onceDialogPoints stops it repeating.
			if (FacebookUIManager.dialogCompleted && !onceDialogPoints)
			{
				points[3] = points[3] + 1000;
				pointText[3].text = "+" + points[3];
				FacebookUIManager.totalPoints = FacebookUIManager.totalPoints + 1000;
				pointText[4].text = FacebookUIManager.totalPoints.ToString();
				FacebookUIManager.gotPoints = true;
				onceDialogPoints = true;
				FacebookUIManager.dialogCompleted = false;
			}
			if (pointText[4].transform.localScale.x < 0.7f || pointText[4].transform.localScale.x > 0.5f)
			{
				if (starsPlayed[3])
				{
					// Once the last star phase has started, the total text pulses opposite to the
					// next button, using the same direction.
					pointText[4].transform.localScale = new Vector3(pointText[4].transform.localScale.x + 0.2f * ( - direction) * Time.deltaTime, pointText[4].transform.localScale.y + 0.2f * ( - direction) * Time.deltaTime, pointText[4].transform.localScale.z);
				}
			}
			// A tap after the slide-in skips the count-up: all stars are marked played, values
			// jump to final, and clicked keeps pointCalc from running again.
			if (onceTime >= 2 && !clicked && Input.GetButtonDown("Fire1"))
			{
				clicked = true;
				starsPlayed[0] = starsPlayed[1] = starsPlayed[2] = starsPlayed[3] = true;
				StartCoroutine_Auto(pointCalcMomental());
			}
			// Sets the achievement icon once: index 11 when not completed, otherwise achiStarter's
			// chosen index.
			if (!achiCompleted && once == 0)
			{
				achiMaterial.renderer.material.mainTexture = achiTexture[11];
				once = 1;
			}
			else if (achiCompleted && once == 0)
			{
				achiMaterial.renderer.material.mainTexture = achiTexture[achiStarter.achiTexture];
				once = 1;
			}
			pause1.enabled = false;
			if (direction == 0)
			{
				StartCoroutine_Auto(ChangeDir());
			}
			if (amount > 0)
			{
				amount += Time.deltaTime * direction;
				Buttons[1].transform.localScale = Buttons[1].transform.localScale + Buttons[1].transform.localScale * Time.deltaTime * amount * direction;
			}
			FacebookUIManager.finished = true;
			facebookFriends = FacebookUIManager.installedFriendsCount;
			hCount.text = "x" + GUI_elementi.lives;
			if (onceTime >= 2 && stopCalcPoints == 0 && !clicked)
			{
				pointCalc();
			}
			fwdMovement();
			// Each tap raycasts from endCamera; the else-if chain acts on one named object per
			// tap.
			if (Input.GetButtonDown("Fire1"))
			{
				ray = endCamera.ScreenPointToRay(Input.mousePosition);
				if (!FacebookUIManager.loggedIn && Physics.Raycast(ray, out hit))
				{
					// When not logged in, tapping a friend slot logs out of Facebook and clears
					// the stored session state and the "fb" pref.
					if (hit.transform.name == "friend1" || hit.transform.name == "friend2" || hit.transform.name == "friend3" || hit.transform.name == "friend4" || hit.transform.name == "friend5")
					{
						FacebookAndroid.logout();
						PlayerPrefs.DeleteKey("postID");
						FacebookUIManager.installedFriends = null;
						FacebookUIManager.installedFriendsCompleted = null;
						FacebookUIManager.authClick = false;
						FacebookUIManager.onceLogIn = 0;
						FacebookUIManager.loggedIn = false;
						PlayerPrefs.SetInt("fb", 0);
						FacebookUIManager.onceLogIn = 0;
						FacebookUIManager.authClick = true;
					}
				}
				if (Physics.Raycast(ray, out hit) && hit.transform.name == "facebookTexture" && FacebookUIManager.posToFB < 1)
				{
					FacebookUIManager.posToFB = 1;
				}
				else if (Physics.Raycast(ray, out hit) && hit.transform.name == "achiTexture")
				{
					EtceteraAndroid.showToast("Achievement for 1000 extra points:\n" + achiStarter.achiString, false);
				}
				else if (Physics.Raycast(ray, out hit) && hit.transform.name == "refreshButton")
				{
					fwdButton[0] = butPos.forward;
					StartCoroutine_Auto(refreshclick());
				}
				else if (stopCalcPoints == 0 && Physics.Raycast(ray, out hit) && hit.transform.name == "nextButton")
				{
					fwdButton[1] = butPos.forward;
					StartCoroutine_Auto(nextClick());
				}
				else if (Physics.Raycast(ray, out hit) && hit.transform.name == "shopButton")
				{
					fwdButton[2] = butPos.forward;
					StartCoroutine_Auto(shopping());
				}
			}
			// While draw is 0, six stars fly out from (width / 3, height / ydivision). Offsets
			// grow 40 per second, and per-star speeds start at random integers 3 to 5 and fall 6
			// per second, so each star reverses within about 0.5 to 0.83 s.
			if (draw == 0 && !finished)
			{
				xoffset += Time.deltaTime * 40;
				yoffset += Time.deltaTime * 40;
				if (onceRandomize == 0)
				{
					onceRandomize = 1;
					starSpeed1 = new Vector2(Random.Range(3, 6), Random.Range(3, 6));
					starSpeed2 = new Vector2(Random.Range(3, 6), Random.Range(3, 6));
					starSpeed3 = new Vector2(Random.Range(3, 6), Random.Range(3, 6));
					starSpeed4 = new Vector2(Random.Range(3, 6), Random.Range(3, 6));
					starSpeed5 = new Vector2(Random.Range(3, 6), Random.Range(3, 6));
					starSpeed6 = new Vector2(Random.Range(3, 6), Random.Range(3, 6));
				}
				starSpeed1 = starSpeed1 - new Vector2((6 * Time.deltaTime), (6 * Time.deltaTime));
				starSpeed2 = starSpeed2 - new Vector2((6 * Time.deltaTime), (6 * Time.deltaTime));
				starSpeed3 = starSpeed3 - new Vector2((6 * Time.deltaTime), (6 * Time.deltaTime));
				starSpeed4 = starSpeed4 - new Vector2((6 * Time.deltaTime), (6 * Time.deltaTime));
				starSpeed5 = starSpeed5 - new Vector2((6 * Time.deltaTime), (6 * Time.deltaTime));
				starSpeed6 = starSpeed6 - new Vector2((6 * Time.deltaTime), (6 * Time.deltaTime));
				Vector2 starsYPos = new Vector2(Screen.width - Screen.width / 1.5f, Screen.height / ydivision);
				starsRect = new Rect(starsYPos.x - xoffset * starSpeed1.x, starsYPos.y + yoffset * starSpeed1.y, Screen.width / 12 - xoffset / 8, Screen.height / 12 + yoffset / 3);
				starsRect2 = new Rect(starsYPos.x - xoffset * starSpeed2.x, starsYPos.y + yoffset * starSpeed2.y, Screen.width / 12 - xoffset / 3, Screen.height / 12 + yoffset / 3);
				starsRect3 = new Rect(starsYPos.x - xoffset * starSpeed3.x, starsYPos.y - yoffset * starSpeed3.y, Screen.width / 12 - xoffset / 8, Screen.height / 12 - yoffset / 3);
				starsRect4 = new Rect(starsYPos.x + xoffset * starSpeed4.x, starsYPos.y + yoffset * starSpeed4.y, Screen.width / 12 + xoffset / 8, Screen.height / 12 + yoffset / 3);
				starsRect5 = new Rect(starsYPos.x + xoffset * starSpeed5.x, starsYPos.y + yoffset * starSpeed5.y, Screen.width / 12 + xoffset / 3, Screen.height / 12 + yoffset / 3);
				starsRect6 = new Rect(starsYPos.x + xoffset * starSpeed6.x, starsYPos.y - yoffset * starSpeed6.y, Screen.width / 12 + xoffset / 8, Screen.height / 12 - yoffset / 3);
			}
			else if (firstLaunch == 1 && !finished)
			{
				StartCoroutine_Auto(reset());
			}
		}
	}

	public virtual void OnGUI ()
	{
		// The win or loss banner grows from the centre to half the screen over 0.25 s. After 1.25 s
		// it drops off the bottom, and then the slide-in timer starts.
		if ((winRect.y < Screen.height))
		{
			endScreenBlack.localPosition = new Vector3(endScreenBlack.localPosition.x, endScreenBlack.localPosition.y, endScreenBlack.localPosition.z - 4 * Time.deltaTime);
			if (Time.time > winTime + 1.25f)
			{
				winRect.x = ((Screen.width / 4));
				winRect.y = winRect.y + (Screen.width / 4) * 3 * Time.deltaTime;
			}
			else
			{
				// Scale is (Time.time - winTime) × 2, capped at 0.5 after 0.25 s; the rect stays
				// centred. For example, at 0.1 s the banner is 20% of the screen. Later it falls
				// at 0.75 × screen width per second.
				winRect = new Rect((Screen.width - Screen.width * ((winTime + 0.25f <= Time.time) ? 0.5f : (Time.time - winTime) * 2)) / 2, (Screen.height - Screen.height * ((winTime + 0.25f <= Time.time) ? 0.5f : (Time.time - winTime) * 2)) / 2, Screen.width * ((winTime + 0.25f <= Time.time) ? 0.5f : (Time.time - winTime) * 2), Screen.height * ((winTime + 0.25f <= Time.time) ? 0.5f : (Time.time - winTime) * 2));
			}
			GUI.DrawTexture(winRect, !win ? losTexture : winTexture);
		}
		else if (onceTime == 0)
		{
			startMovement = Time.time;
			onceTime = 1;
		}
		// Stars are drawn only inside reset's window and while ydivision is positive; the -500
		// from Start and reset hides them.
		if (draw == 0 && !(ydivision <= 0) && forcedisable == 0)
		{
			GUI.DrawTexture(starsRect, zvjozdockha[textureChange]);
			GUI.DrawTexture(starsRect2, zvjozdockha[textureChange]);
			GUI.DrawTexture(starsRect3, zvjozdockha[textureChange]);
			GUI.DrawTexture(starsRect4, zvjozdockha[textureChange]);
			GUI.DrawTexture(starsRect5, zvjozdockha[textureChange]);
			GUI.DrawTexture(starsRect6, zvjozdockha[textureChange]);
		}
	}

	/// <summary>
	/// Opens a one-second window for the star burst, then clears offsets, speeds, row and texture
	/// so that the next burst starts fresh.
	/// </summary>
	public virtual IEnumerator reset ()
	{
		draw = 0;
		yield return new WaitForSeconds(1);
		draw = 1;
		xoffset = 0;
		onceRandomize = 0;
		yoffset = 0;
		ydivision = -500;
		textureChange = 0;
	}

	public virtual void Main ()
	{
	}
}
