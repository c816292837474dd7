/*
 * Holds screen rects sized as fractions of the screen, plus two coroutines. blink sets x2 to 1 for
 * 0.05 s after a 0.05 s delay, and countpoints raises the sound, hit and tool flags, then clears
 * countP after 0.5 s.
 */
using UnityEngine;
using System.Collections;

public class papildiespejas : MonoBehaviour {

	public Texture2D[] buttons;
	public Rect x2Rect;

	public int x2;	
	
	public int lastScore;
	public static GameObject ezis_inair;
	
	public GameObject x2Particles;
	public GameObject x2instance;
    public GameObject coinsstatic;

    public GUIStyle number1;
    public GUIStyle number2;
	public Rect rect1;
    public Rect rect2;

	public int countP;
	public int enable1;

	// Use this for initialization
	public virtual void Start () {
		// On a 1920-pixel-wide screen, x starts at 1920 / 1.19 ≈ 1613.
		x2Rect = new Rect(Screen.width/1.19f, Screen.height/2.76f, Screen.width/6.01f, Screen.height/7.64f);
        rect1 = new Rect(Screen.width / 1.53f, Screen.height / 30.55f, Screen.width / 3.1f, Screen.height / 5.13f);
        rect2 = new Rect(Screen.width / 1.53f, Screen.height / 30.55f, Screen.width / 3.1f, Screen.height / 5.13f);
	}

	public virtual IEnumerator blink(){
		yield return new WaitForSeconds(0.05f);
		x2 = 1;
		yield return new WaitForSeconds(0.05f);
		x2 = 0;
	}

	public virtual IEnumerator countpoints(){
		// A cling of 1 asks ezis_sounds.Update to play the bell or ting.
		ezis_sounds.cling = 1;
		baloon_collision.hit = 1;
		ezis_collision.hit_tool = 2;
		yield return new WaitForSeconds (0.5f);
		countP = 0;
	}
}
