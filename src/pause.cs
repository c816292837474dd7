/*
 * Shows an in-game menu over the level while the static paused flag is set, and turns a tap on one
 * of its four buttons into resume, return to level selection, open the shop, or restart the level.
 * OnGUI draws the buttons and accepts one tap per visit by setting done. The chosen coroutine, or
 * Update for the shop, then grows that button's click scale, which OnGUI draws as a larger rect
 * before the action completes. Start and change_resolution lay the buttons out from the screen
 * size, and OnEnable and OnDisable reset the per-visit state and the options menu.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class pause : MonoBehaviour
{
	public Texture2D backgroundTexture,playTexture,homeTexture,shopTexture,refreshTexture;

	public Rect backgroundRect,playRect,homeRect,shopRect,refreshRect;
	/// <summary>
	/// once holds the real time of the last accepted tap or shop hand-over; OnGUI ignores taps
	/// until 0.15 s after it.
	/// </summary>
	public float once = 0.0f,alpha=0.0f;
	public float lastWidth;
	public float lastHeight;
	[NonSerialized]
	static public bool paused;
	public GUI_elementi guiEl;
	public highscore hScore;
	/// <summary>
	/// Only one click scale grows at a time: the tapped button's code seeds it with 0.001 so
	/// Update's "&gt; 0" test picks it, and OnGUI widens that button by it on every side.
	/// </summary>
	public float clickScale1 = 0.0f,clickScale2 = 0.0f,clickScale3 = 0.0f,clickScale4 = 0.0f;
	/// <summary>
	/// An accepted tap sets done to 1, which blocks further taps; playing and OnEnable set it back
	/// to 0.
	/// </summary>
	public int done;
	public float shopRealTime = 0.0f,prevShopTime = 0.0f;
	[NonSerialized]
	static public int tempPage;
	public optionMenu options;
	public tutorial tut;
	
	public void OnDisable()
	{
		// Clearing the scales leaves every button at its base size the next time the menu is
		// enabled.
		clickScale1 = 0;
		clickScale2 = 0;
		clickScale3 = 0;
		clickScale4 = 0;
		options.enabled = false;
	}
	
	public void OnEnable()
	{
		endScreen.win = false;
		// The "achi" preference is a comma list indexed from loaded level 2; an entry of "0" means
		// that level's achievement is done, and any other value shows the achievement text
		// instead.
		if(paused)
		{
			options.enabled = true;
			string lNew = PlayerPrefs.GetString("achi");
			string[] results = lNew.Split (","[0]);
			if(results[Application.loadedLevel - 2] == "0")
			EtceteraAndroid.showToast ("Achievement already completed",true);
			else
			EtceteraAndroid.showToast ("Achievement for 1000 extra points:\n"+achiStarter.achiString,false);
		}
		done = 0;
		if(tut)
		tut.enabled = false;
	}
	
	public void Start () 
	{
		// Buttons are squares one fifth of the screen height, using integer division: on 1920x1080
		// each is 216, with play at (852,216), shop below at (852,648), home to the right at
		// (1068,432) and refresh to the left at (636,432), over a 1080 square background centred
		// horizontally.
		backgroundRect = new Rect((Screen.width - Screen.height)/2,0,Screen.height,Screen.height);
		playRect = new Rect((Screen.width - Screen.height / 5)/2,Screen.height/5,Screen.height / 5,Screen.height / 5);
		homeRect = new Rect((Screen.width + Screen.height / 5)/2,(2*Screen.height) / 5,Screen.height / 5,Screen.height / 5);
		shopRect = new Rect((Screen.width - Screen.height / 5)/2,(3*Screen.height) / 5,Screen.height / 5,Screen.height / 5);
		refreshRect = new Rect((Screen.width - 3*Screen.height / 5)/2,(2*Screen.height)/ 5,Screen.height / 5,Screen.height / 5);

		paused = false;
	}
	
	public void Update() 
	{
		// The layout is rebuilt whenever the screen size differs from the one change_resolution
		// last recorded.
		if(lastHeight!=Screen.height || lastWidth != Screen.width)
		change_resolution();
		if(done == 1)
		{	
			// The else-if chain grows only the first positive scale, by 50 pixels per second on
			// each side.
			if(clickScale1 > 0)
			clickScale1 += 50.0f * Time.deltaTime;
			else if(clickScale2 > 0)
			clickScale2 += 50.0f * Time.deltaTime;
			else if(clickScale3 > 0)
			clickScale3 += 50.0f * (Time.realtimeSinceStartup-prevShopTime);
			else if(clickScale4 > 0)
			clickScale4 += 50.0f * Time.deltaTime;
	   
			// The shop has no coroutine: once its button has grown for 0.15 s of real time,
			// shopping hands over to the shop.
			if((shopRealTime+0.15f <= Time.realtimeSinceStartup) && clickScale3>0)
				shopping();
			// Recorded every frame while done is 1, so the shop growth above uses the real time
			// since the previous frame rather than Time.deltaTime.
			prevShopTime = Time.realtimeSinceStartup;
		}
		if(paused && enabled)
		options.enabled = true;
		else if(!paused && enabled && options.enabled)
		options.enabled = false;
	}
	
	public void change_resolution()
	{
		// Same layout as Start; recording the size stops Update from rebuilding it every frame.
		backgroundRect = new Rect((Screen.width - Screen.height)/2,0,Screen.height,Screen.height);
		playRect = new Rect((Screen.width - Screen.height / 5)/2,Screen.height/5,Screen.height / 5,Screen.height / 5);
		homeRect = new Rect((Screen.width + Screen.height / 5)/2,(2*Screen.height) / 5,Screen.height / 5,Screen.height / 5);
		shopRect = new Rect((Screen.width - Screen.height / 5)/2,(3*Screen.height) / 5,Screen.height / 5,Screen.height / 5);
		refreshRect = new Rect((Screen.width - 3*Screen.height / 5)/2,(2*Screen.height)/ 5,Screen.height / 5,Screen.height / 5);
		lastHeight = Screen.height;
		lastWidth = Screen.width;
	}
	
	public IEnumerator playing()
	{
		clickScale1 += 0.001f;
		// The time scale is restored before waiting because WaitForSeconds counts scaled time and
		// would not finish at a time scale of zero.
		Time.timeScale = 1.0f;
		yield return new WaitForSeconds(0.15f);
		// A positive tempPage returns the tutorial to that page; otherwise the tutorial, if
		// present, is closed.
		if(tempPage > 0)
		tutorial.page = tempPage;
		else if(tut)
		{
				tutorial.page = -1;
				tut.enabled = false;
		}
		paused = false;
		// The highscore display comes back only while the stored high score still exceeds the
		// current total.
		if(highscore.staticScore > score_system.totalScore)
		((highscore)GetComponent(typeof(highscore))).enabled = true;
		((GUI_elementi)GetComponent(typeof(GUI_elementi))).enabled = true;
		done = 0;
		camera_idle.forceback = 1;
		clickScale1 = 0;
	}
	
	public IEnumerator homing()
	{
		Destroy(GameObject.Find("items_full"));
		// The tmp_ item counts are reset from the saved item counts.
		PlayerPrefs.SetInt("tmp_item_apples",PlayerPrefs.GetInt("item_apples"));
		PlayerPrefs.SetInt("tmp_item_trajectory",PlayerPrefs.GetInt("item_trajectory"));
		PlayerPrefs.SetInt("tmp_item_heavy",PlayerPrefs.GetInt("item_heavy"));
		clickScale2 += 0.001f;
		ezis_sounds.stopAllAudio();
		Time.timeScale = 1.0f;
		yield return new WaitForSeconds(0.15f);
		score_system.baloonsleft = 0;
		((loading)this.GetComponent(typeof(loading))).enabled = true;
		// The coroutine keeps running after the component is disabled, because Unity stops
		// coroutines only when the object is deactivated or destroyed.
		this.enabled = false;
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("LevelSelection");
		// The achievement counters are zeroed so the next level counts from zero.
		achiStarter.redBaloons = 0;
		achiStarter.yellowBaloons = 0;
		achiStarter.swatBaloons = 0;
		achiStarter.clownBaloons = 0;
		achiStarter.boxes = 0;
		achiStarter.mucas = 0;
		achiStarter.bales = 0;
		achiStarter.bottles = 0;
		achiStarter.flyTime = 0;
	}
	
	public IEnumerator refreshing()
	{
		// Same exit path as homing, but it also clears the rose, ground, collision and score
		// counters and restores heavyLives from the shop's saved count before reloading the
		// current level.
		Destroy(GameObject.Find("items_full"));
		rose_collision.rosecount = 0;
		PlayerPrefs.SetInt("tmp_item_apples",PlayerPrefs.GetInt("item_apples"));
		PlayerPrefs.SetInt("tmp_item_trajectory",PlayerPrefs.GetInt("item_trajectory"));
		PlayerPrefs.SetInt("tmp_item_heavy",PlayerPrefs.GetInt("item_heavy"));
		clickScale4 += 0.001f;
		GUI_elementi.heavyLives = shop.savedHeavyCount;
		ezis_sounds.stopAllAudio();
		score_system.grounded = 0;
		Time.timeScale = 1.0f;
		yield return new WaitForSeconds(0.15f);
		score_system.baloonsleft = 0;
		ezis_collision.first_collision = 0;
		score_system.totalScore = 0;
		score_system.startcounting = 0;
		((loading)this.GetComponent(typeof(loading))).enabled = true;
		this.enabled = false;
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel(Application.loadedLevel);
		achiStarter.redBaloons = 0;
		achiStarter.yellowBaloons = 0;
		achiStarter.swatBaloons = 0;
		achiStarter.clownBaloons = 0;
		achiStarter.boxes = 0;
		achiStarter.mucas = 0;
		achiStarter.bales = 0;
		achiStarter.bottles = 0;
		achiStarter.flyTime = 0;
	}
		
    public void shopping()
	{
		shop.chosen = 0;
		((shop)GetComponent(typeof(shop))).enabled = true;
		Bezier.loading = 1;
		// Because once is set to now, the menu ignores taps for 0.15 s when it is enabled again
		// after the shop.
		once = Time.realtimeSinceStartup;
		this.enabled = false;
	}
  
    public void OnGUI()
    {
		if(paused) 
		{
		  // Each rect keeps its centre, moves up and left by its scale and grows by twice it:
		  // clickScale1 of 5 on a 1920x1080 screen gives play at (847,211) with size 226.
		  playRect = new Rect((Screen.width - Screen.height / 5)/2 - clickScale1,Screen.height / 5 - clickScale1,Screen.height / 5 + clickScale1*2,Screen.height / 5 + clickScale1*2);
		  homeRect = new Rect((Screen.width + Screen.height / 5)/2 - clickScale2,(2*Screen.height) / 5 - clickScale2,Screen.height / 5 + clickScale2*2,Screen.height / 5 + clickScale2*2);
		  shopRect = new Rect((Screen.width - Screen.height / 5)/2 - clickScale3,(3*Screen.height) / 5 - clickScale3,Screen.height / 5 + clickScale3*2,Screen.height / 5 + clickScale3*2);
		  refreshRect = new Rect((Screen.width - 3*Screen.height / 5)/2 - clickScale4,(2*Screen.height)/ 5 - clickScale4,Screen.height / 5 + clickScale4*2,Screen.height / 5 + clickScale4*2);
		  
		  // The background uses the alpha field; GUI.color persists between draws, so alpha is set
		  // back to 1 before the buttons are drawn.
		  var tempAlpha = alpha;
		  var tmpColor = GUI.color;
 	      tmpColor.a = tempAlpha;
 	      GUI.color = tmpColor; 

		  GUI.DrawTexture(backgroundRect,backgroundTexture, ScaleMode.ScaleToFit,true,0);
		  tempAlpha = 1;
		  tmpColor = GUI.color;
		  tmpColor.a = tempAlpha;
		  GUI.color = tmpColor; 

		  GUI.DrawTexture(playRect,playTexture, ScaleMode.ScaleToFit,true,0);
		  GUI.DrawTexture(homeRect,homeTexture, ScaleMode.ScaleToFit,true,0);
		  GUI.DrawTexture(shopRect,shopTexture, ScaleMode.ScaleToFit,true,0);
		  GUI.DrawTexture(refreshRect,refreshTexture, ScaleMode.ScaleToFit,true,0);

		  // A tap counts only on the press frame, at least 0.15 s after the last accepted tap, and
		  // while no action is running; the first rect that contains the pointer wins.
		  if(Input.GetButtonDown ("Fire1") && (once + 0.15f <= Time.realtimeSinceStartup) && done == 0)
		  {
			if(playRect.Contains(Event.current.mousePosition))
			{
				done = 1;
				StartCoroutine(playing());
				once = Time.realtimeSinceStartup;
			}
			else if(homeRect.Contains(Event.current.mousePosition))
			{
				done = 1;
				StartCoroutine(homing());
				once = Time.realtimeSinceStartup;
			}
			else if(shopRect.Contains(Event.current.mousePosition))
			{
				done = 1;
				// The shop tap only seeds the growth; Update calls shopping once 0.15 s of real
				// time have passed.
				clickScale3 += 0.001f;
				shopRealTime = prevShopTime = Time.realtimeSinceStartup;
				once = Time.realtimeSinceStartup;
			}
			else if(refreshRect.Contains(Event.current.mousePosition))
			{
				done = 1;
				StartCoroutine(refreshing());
				once = Time.realtimeSinceStartup;
			}
		  }
		}
    }  
}
