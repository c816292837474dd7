/*
 * Runs a level's scoring and end-of-level flow through static fields shared with other scripts.
 * Start resets the statics, saves lastLevel, picks the season by scene index and destroys the two
 * unused scenery roots. Update spawns a popup through animate when a hit is flagged and adds a
 * point per countScore tick while inair is 1. It also decides win or loss and calls end, which
 * saves unlocks and switches to the end screen. disable credits each popup's value and destroys it
 * 0.8 s later.
 */
using UnityEngine;
using System.Collections;

public class score_system : MonoBehaviour {

public GameObject score100;
public GameObject scorePrefab;
public int once;
public int once2;
public GameObject score_instance;
public static int balooncount;
public int count;
public static int inair;
public static int baloonsleft;
public static int yellowBaloonsLeft;
public static int swatleft;
public static int startcounting;
public static float time1;
public static int sleep;
public static int pointsForBaloons;
public static int pointsForBoxes;
public static int clownsLeft;
public Transform kamera_dummy;
public Transform endScreenT;
public static int fail;
public static bool end1;
public static int totalScore = 0;
public static int grounded;
public static bool finished;
public GameObject desertK;
public GameObject summerK;
public GameObject winterK;
public static int season; //0 - summer, 1 - desert, 2 - winter
public tutorial tut;		   
public int tempPage;	   
public int unlockedLVL;

public GameObject items;
public Transform camera_dummy;

public int loadedlevel;
public int endCall;
public static int texture = 100;
    // Use this for initialization
	public void Start () {
	loadedlevel = Application.loadedLevel;
	StartCoroutine(resetItems());
	achi02.baloonHit = 0;
	Time.timeScale = 1;
	PlayerPrefs.SetInt("lastLevel", (Application.loadedLevel - 1));
	end1 = false;
	// When the item_multi preference is 1, GUI_elementi.lives starts at 10.
	if (PlayerPrefs.GetInt("item_multi") == 1) GUI_elementi.lives = 10;
	
	// Scene indexes 54 to 83 select desert (season 1), indexes above 83 select winter (2), and all
	// others summer (0).
	if ((Application.loadedLevel >= 54) && ((Application.loadedLevel - 1) <= 82)) {
		Destroy(summerK);
		Destroy(winterK);
		season = 1; }
	else if ((Application.loadedLevel - 1) > 82) {
		Destroy(summerK);
		Destroy(desertK);
		season = 2; }
	else {
		Destroy(desertK);
		Destroy(winterK);
		season = 0;
	}
	
	fail = 0;
	once = 0;	
	pointsForBaloons = 0;
	pointsForBoxes = 0;
	// countScore divides its wait by popedBaloons, so starting at 1 gives a 0.1 s tick.
	baloon_collision.popedBaloons = 1;
	startcounting = 0;
	balooncount = 0;
	ezis_collision.startcolisions = 0;
        time1 = 0.5f; 
	inair = 0;
	fail = 0;
    }
    
    public IEnumerator resetItems () {
   		yield return new WaitForSeconds(0.05f);
    	items = GameObject.Find("items_full");
		
   		// Runs only below scene index 114. It lifts items_full by 200 on y and reactivates each
   		// child; if no object of that name is found, nothing changes.
   		if ((items != null) && (Application.loadedLevel < 114)) {
   				Vector3 itemsPosition = items.transform.position;
   				itemsPosition.y = itemsPosition.y + 200;
   				items.transform.position = itemsPosition;
   				for (int i = 0; i < items.transform.childCount; i++) items.transform.GetChild(i).gameObject.active = true;
   		}
   }

	public void return_score (int score) {
	}
	
	public void end() {
		// If the guard below fails, the next Update still sees count -1 with once2 at 0. It then
		// marks the result a loss and calls end again, and keeps doing so each frame until the
		// guard passes.
		count = -1;

		// Make sure the screen does not appear during ball spawn
		if ((time1 <= 0) || (inair == 0)){
			if (camera_dummy != null) (camera_dummy.GetComponent(typeof(camera_flythrough)) as camera_flythrough).enabled = false;
			GUI_elementi.pauseEnabled = false;
			// once2 = 1 blocks every end-of-level branch in Update from running again.
			once2 = 1;
			inair = 0;
			startcounting = 0;
			if (endScreenT != null) {
				tempPage = PlayerPrefs.GetInt("page");
			if (endScreen.win) {
					// On a win, the season's unlock key (level1 below 53, level2 for 53 to 83,
					// otherwise level3) goes up by one only if it is below the current scene
					// index. For example, level1 = 4 on scene 5 becomes 5.
					if (loadedlevel < 53) {
						unlockedLVL = PlayerPrefs.GetInt("level1");
						if (unlockedLVL < Application.loadedLevel) PlayerPrefs.SetInt("level1", unlockedLVL + 1);
					}
					else if (loadedlevel >= 53 && loadedlevel <= 83) {
						unlockedLVL = PlayerPrefs.GetInt("level2");
						if (unlockedLVL < Application.loadedLevel) PlayerPrefs.SetInt("level2", unlockedLVL + 1);
					}
					else {
						unlockedLVL = PlayerPrefs.GetInt("level3");
						if (unlockedLVL < Application.loadedLevel) PlayerPrefs.SetInt("level3", unlockedLVL + 1);
						}
			}
			end1 = true;
			(endScreenT.GetComponent(typeof(endScreen)) as endScreen).enabled = true;
			transform.position = kamera_dummy.position;
			transform.rotation = kamera_dummy.rotation;
			camera.cullingMask = 24575;
			fail = -1;
			Destroy(GameObject.Find("gumija41"));
			(GameObject.Find("parent_dummy1").GetComponent(typeof(GUI_elementi)) as GUI_elementi).enabled = false;
			(GameObject.Find("parent_dummy1").GetComponent(typeof(highscore)) as highscore).enabled = false;
			}
		}
	}

	/// <summary>
	/// Each cycle waits 0.1 s, sets startcounting back to 1 so Update can restart it, and removes a
	/// single frame's deltaTime from time1. Once time1 is below 0, it sets
	/// ezis_collision.first_collision.
	/// </summary>
	public IEnumerator countTime() {
           
            yield return new WaitForSeconds(0.1f);
            startcounting = 1;
            time1 -= Time.deltaTime;
		if (time1 < 0) ezis_collision.first_collision = 1;
	}
   
    public void animate() {
        if (once == 0) {
        	once = 1;
            // disable, started below, clears once and the hit flags at once, or after 0.01 s on
            // the Windows player, so each flagged hit spawns one popup.
            score_instance = (GameObject)Instantiate(scorePrefab, score100.transform.position, transform.rotation);
			
			(score_instance.GetComponent(typeof(Renderer)) as Renderer).enabled = true;
			
			score_instance.transform.parent = gameObject.transform;
			StartCoroutine(disable(score_instance));
			// A 1000-point popup from a tool or batuts hit is tinted.
			if ((ezis_collision.hit_tool > 0) || (batuts.batuts_hit == 1)) if (texture == 1000) 
				(score_instance.GetComponent(typeof(Renderer)) as Renderer).materials[0].color = new Color(0.47f, 0.63f, 1);
        }
    }

    public IEnumerator countScore () {
    	// The tick shortens as popedBaloons grows: 0.1 s with 1, 0.05 s with 2.
    	yield return new WaitForSeconds(0.1f/baloon_collision.popedBaloons);
    	count = 0;
    }
    
    public IEnumerator disable(GameObject instance)
    {
    				if (Application.platform == RuntimePlatform.WindowsPlayer) yield return new WaitForSeconds(0.01f);
                    once = 0;
                    baloon_collision.hit = 0;
                        batuts.batuts_hit = 0;
	               // Credits the value score_instance stored. 100, 500 and 1000 go to balloon
	               // points and 50 to box points; totalScore gains 100 instead of 50 when
	               // gumija_control2.hHog is 1.
	               if (texture == 100) {
	               	pointsForBaloons = pointsForBaloons + 100;
	               	totalScore = totalScore + 100;
	               	}
	               else if (texture == 500) {
	               	pointsForBaloons = pointsForBaloons + 500;
	                	totalScore = totalScore + 500;
					}
               		else if (texture == 1000) {
	               		pointsForBaloons = pointsForBaloons + 1000;
	                	totalScore = totalScore + 1000;
               		}
	               else if (texture == 50) {
	               	pointsForBoxes = pointsForBoxes + 50;
				if (gumija_control2.hHog == 1) totalScore = totalScore + 100;
				else totalScore = totalScore + 50;
	               	texture = 50;
	                }
                    yield return new WaitForSeconds(0.8f);
					
           
                  Destroy(instance);
                  	
		    
    }
    
    public void Update () {
	// Baloon animation for score
    if (baloon_collision.hit == 1 || batuts.batuts_hit == 1) animate();
     // Score increaser
     if (count == 0 && inair == 1 && startcounting == 0) {
     // count = 1 holds back further points until countScore sets it back to 0.
     totalScore++;
     StartCoroutine(countScore());
     count = 1;
     ezis_sounds.cling = 1;
     }
     
     // Player wins by points or loses by time or other hazard
     if ((baloonsleft == -1 && swatleft < 1 && ((totalScore > highscore.staticScore) && (clownsLeft < 1) && once2 == 0)) || (count == -1 && once2 == 0) || (fail == 1 && once2 == 0) || (bomb_collision.lost == 1 && once2 == 0)) {
     			// A win needs baloonsleft at -1, no swats or clowns left and a score above
     			// highscore.staticScore. The other triggers (count -1, fail 1, bomb lost) count as
     			// a loss.
     			if (baloonsleft == -1 && swatleft < 1 && ((totalScore > highscore.staticScore) && (clownsLeft < 1) && once2 == 0)) endScreen.win = true; 
     			
     			else endScreen.win = false;
     			end();
     }
     
	// Making a highscore kill baloon
     else if (totalScore > highscore.staticScore && swatleft < 1 && clownsLeft < 1 && once2 == 0 && baloonsleft == 0 && pause.paused == false) baloonsleft = -1;

     
     // Starts game time
     if (time1 > 0 && startcounting == 1 && gumija_control2.hHog == 0) {
            // startcounting = 2 stops a second countTime from starting until the running one sets
            // it back to 1.
            StartCoroutine(countTime());
            startcounting = 2;
     }
	}
}
