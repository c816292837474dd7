/*
 * Publishes Score_To_Reach through staticScore and disables itself once score_system.totalScore
 * reaches that target; a one-second startWait gates the starsEffect change.
 */
using UnityEngine;
using System.Collections;

public class highscore : MonoBehaviour {
	public GUIStyle guiStyle;
	public GUIStyle guiStyle_small;
	public Rect labelRect;
	public int Score_To_Reach;
	public static int staticScore;

	public Rect lapaRect;
	public int started;

	// Use this for initialization
	public virtual void Start () {
		// The rect is sized as fractions of the screen, so it scales with resolution.
		lapaRect = new Rect(Screen.width/1.21f, Screen.height/9.95f, Screen.width/5.6921f, Screen.height/7.95f);
		staticScore = Score_To_Reach;

		labelRect = new Rect(Screen.width-lapaRect.width, lapaRect.y+lapaRect.height/2, lapaRect.width, 30);
		StartCoroutine(startWait());
	}

	public virtual IEnumerator startWait(){

		yield return new WaitForSeconds(1.0f);
		started = 1;
	}	

	public virtual void OnEnable()
	{
		// Runs on every enable, so GUI_elementi.score is set to 1 again each time.
		GUI_elementi.score = 1;
	}

	public virtual void OnGUI () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(Score_To_Reach <= score_system.totalScore){
			// Disabling takes effect after this frame, so the line below still runs once. It sets
			// ydivision only if started is already 1 at that moment.
			this.enabled = false;
		}

		if(started == 1 && Score_To_Reach <= score_system.totalScore && starsEffect.firstLaunch == 1) starsEffect.ydivision  = 9.6f;
	}
}
