/*
 * Plays sound effects when other code sets the static int flags to 1, such as slide, cling,
 * balonhit, endGame, ground, stretch, heavyPick and lightPick. Update polls the flags each frame,
 * calls the matching handler, and clears or parks each flag so one request gives one sound. Most
 * handlers put their clip on this object's AudioSource, found in Start, and play it only when
 * optionMenu.sound is 1 and nothing is already playing, so a request made during another sound is
 * dropped. The bell and ting play through PlayClipAtPoint instead, and are held back while
 * play_cling is 1.
 */
using UnityEngine;
using System.Collections;

public class ezis_sounds : MonoBehaviour {

	public AudioClip baloonpop;
	public AudioClip launch;
	public AudioClip fall;
	public AudioClip fall2;
	public AudioClip fall3;
	public AudioClip onstatic;
	public AudioClip bell;
	public AudioClip end_win;
	public AudioClip end_lose;
	public AudioClip sliding;
	public AudioClip stretch_sound;
	public AudioClip heavy;
    public AudioClip lightH;
	public AudioClip ting_sound;

	public static int slide;
	public static int cling;
	public static int balonhit;
	public static int endGame;
	public static int ground;
	public static int stretch;
	public static int ting;
	public static int heavyPick;
    public static int lightPick;
    public static int x2Pick;
	public int play_cling;
	public int fall_pick;
	public AudioSource thisSource;


    // Use this for initialization
    public virtual void Start() {
		// Static fields keep their value across scene loads, so a leftover positive or -1 value
		// from an earlier round is cleared here.
		endGame = 0;

		thisSource = (AudioSource)GetComponent(typeof(AudioSource));
		
	}

	public virtual IEnumerator slide2(){
		// Holding slide at -1 stops the slide == 1 check in Update from restarting the clip. After
		// 0.4 s it drops to 0, ready for the next request.
		slide = -1;
		thisSource.clip = sliding;
		if(optionMenu.sound == 1 && !this.audio.isPlaying) this.audio.Play();
		yield return new WaitForSeconds(0.4f);
		slide = 0;
	}

	public virtual IEnumerator reset_cling(){
		// While play_cling is 1, Update skips clingF, so a bell requested within 0.3 s of a pop or
		// ground hit waits until this coroutine ends.
		play_cling = 1;
		yield return new WaitForSeconds(0.3f);
		play_cling = 0;
	}


	public virtual void clingF(){
		// A ting of 0 picks the bell and any other value picks ting_sound. Both flags are then
		// cleared, so each request sounds once.
		if(ting == 0)AudioSource.PlayClipAtPoint (bell, transform.position, 0.5f);
		else AudioSource.PlayClipAtPoint (ting_sound, transform.position, 0.5f);
		cling = 0;
		ting = 0;
	}
	
	public virtual void baloonpop2(){
		thisSource.clip = baloonpop;
		if(optionMenu.sound == 1 && !this.audio.isPlaying) this.audio.Play();
		StartCoroutine(reset_cling());
		balonhit = 0;
	}
	
	//end
	public virtual void laugh(){
		// An endGame of 2 picks the win clip and any other positive value picks the lose clip.
		if(endGame == 2) thisSource.clip = end_win;
		else thisSource.clip = end_lose;
		if(optionMenu.sound == 1 && !this.audio.isPlaying) this.audio.Play();
	}
	
	//ground-fall
	public virtual void groundHit(){
		// The int overload of Random.Range excludes its maximum, so fall_pick is 0, 1 or 2.
		fall_pick = Random.Range(0, 3);
		if(fall_pick == 0) thisSource.clip = fall;
		else if(fall_pick == 1) thisSource.clip = fall2;
		else if(fall_pick == 2) thisSource.clip = fall3;
		if(optionMenu.sound == 1 && !this.audio.isPlaying) this.audio.Play();

		StartCoroutine(reset_cling());
	}

	public virtual IEnumerator stretchf(){
		thisSource.clip = stretch_sound;
		if(optionMenu.sound == 1 && !this.audio.isPlaying) this.audio.Play();
		stretch = -1;
		yield return new WaitForSeconds(0.4f);
		stretch = 0;
	}

	/// <summary>
	/// Stops every AudioSource found in the scene, not only the one on this object.
	/// </summary>
	public static void stopAllAudio(){
		foreach (AudioSource ua in FindObjectsOfType(typeof(AudioSource))) {
			ua.Stop();
		}
	}

	public virtual void heavysound(){
		thisSource.clip = heavy;
		if(optionMenu.sound == 1 && !this.audio.isPlaying) this.audio.Play();
	}
	
	public virtual void lightsound(){
        thisSource.clip = lightH;
		this.audio.Play();
	}


	// Update is called once per frame
	public virtual void Update () {
		if(heavyPick == 1){
			heavysound();
			heavyPick = 0;
		}

        if (lightPick == 1) {
            lightsound();
            lightPick = 0;
        }

		// balonhit is cleared inside baloonpop2 rather than here.
		if(balonhit == 1) baloonpop2();
		
		if(cling == 1 && play_cling == 0) clingF();
		
		if(endGame > 0) {
			laugh();
			// Setting -1 rather than 0 keeps endGame non-positive, so laugh runs once until
			// something sets a positive value again.
			endGame = -1;
		}	
		
		if(ground == 1){
			groundHit();
			ground = 0;
		}
		
		if(slide == 1){
			StartCoroutine(slide2());
			slide = -1;
		}
		
		// stretch is not cleared here. stretchf sets it to -1 before its first yield, so only one
		// coroutine starts per request.
		if(stretch == 1) StartCoroutine(stretchf());
	}
}
