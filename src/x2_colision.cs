/*
 * Handles pickups and the score doubler. Entering any trigger adds an apple to the tmp_item_apples
 * preference and to GUI_elementi.x2Count, plays the sound and hides the object. The object is
 * destroyed 0.3 s later unless it is named x2_score. On x2_score, while the static x2enabled is 1,
 * each score gain of more than 10 since the last frame is added a second time, and changeDir grows
 * and shows x2ico for 0.2 s.
 */
using UnityEngine;
using System.Collections;

public class x2_colision : MonoBehaviour {
	
	public int dir = 5;
	public int once;
	public int direction = 50;
	public int lastScore;
	public static int x2enabled;
	
	public Vector3 oldPosition;
	public bool baloonHit;
	public GameObject x2ico;
	public Vector3 x2Scale;
	public int toScale;
	public int marked;
	public static int forceAudio;
	public AudioSource audioComp;
	public Transform thisTransform;
	public tutorial tut;

    // Use this for initialization
    void Start () {
		thisTransform = transform;
		x2enabled = 0;
		if (thisTransform.name == "x2_score") x2ico = this.gameObject;
		if (x2ico != null) x2Scale =  x2ico.transform.localScale;
		audioComp = GetComponent(typeof(AudioSource)) as AudioSource;
    }
	
	public IEnumerator OnTriggerEnter (Collider other) {
		// In scene 5, the tutorial opens at page 36 only while the saved page is below 37.
		if (Application.loadedLevel == 5 && tut != null) { 
			if	(PlayerPrefs.GetInt("page") < 37) {
				tut.enabled = true;
				tutorial.page = 36;
			}
		}
		
		PlayerPrefs.SetInt("tmp_item_apples", PlayerPrefs.GetInt("tmp_item_apples") + 1);
		GUI_elementi.x2Count++;
		if (optionMenu.sound == 1) if (audio.isPlaying == false) audio.Play();
		renderer.enabled = false;

	      yield return new WaitForSeconds(0.3f);
		if (thisTransform.name != "x2_score") Destroy(this.gameObject);
	    }
		
		
	public IEnumerator changeDir () {
		baloonHit = true;
		once = 0;
		yield return new WaitForSeconds(0.2f);
		once = 1;
		baloonHit = false;
		if (x2ico != null) x2ico.renderer.enabled = false;
		x2ico.transform.localScale = x2Scale;
	}

    // Update is called once per frame
    void Update () {
	    if (thisTransform.name == "x2_score") {
			// While baloonHit is set, the scale grows by three times itself per second,
			// compounding. changeDir restores x2Scale after 0.2 s.
			if (baloonHit) thisTransform.localScale = thisTransform.localScale + (thisTransform.localScale * 3 * Time.deltaTime);
			if (forceAudio == 1) if (audioComp != null) {
				if (optionMenu.sound == 1) if (audio.isPlaying == false) audio.Play();
				// forceAudio is a one-shot request that any code can set; it is cleared after the
				// play attempt.
				forceAudio = 0;
			}
			if (lastScore < (score_system.totalScore - 10) && x2enabled == 1) {
				// If lastScore is 100 and the total is 150, this adds 50 for a total of 200.
				// lastScore then follows the total so the added part is not doubled again.
				score_system.totalScore += score_system.totalScore - lastScore;
				lastScore = score_system.totalScore; 

				if (optionMenu.sound == 1) if (audio.isPlaying == false  && audioComp != null) audio.Play();
				marked = 1;
				StartCoroutine(changeDir());
				if (x2ico != null) x2ico.renderer.enabled = true;
	    	}
			
			if (x2enabled == 0 && marked == 1 && thisTransform.name != "x2_score") Destroy(this.gameObject);
	    	lastScore = score_system.totalScore;
		}
	}
	public void LastUpdate () {
		if (lastScore != score_system.totalScore && x2enabled == 1) score_system.totalScore += score_system.totalScore - lastScore;
	}
}
