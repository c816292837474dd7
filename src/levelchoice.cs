/*
 * Draws a level picker with immediate-mode GUI: a center panel, the level number, and left and
 * right arrows that swap to choice2 on hover. Clicking left lowers lvlnumber to no less than 1.
 * Clicking right raises it to at most Application.levelCount - 1. Clicking the number loads that
 * scene index. The once flag is set on each click and cleared by wait_count 0.1 s later, so one
 * press is not counted over several GUI events; Awake sets it so input right after loading is
 * ignored.
 */
using UnityEngine;
using System.Collections;

public class levelchoice : MonoBehaviour {

	public Texture center1;
	public Texture choice;
	public Texture choice2;

	public Rect centerRect;
	public Rect choice_left_rect;
	public Rect choice_right_rect;

	public int lvlnumber = 1;

	public GUIStyle customGuiStyle;
	public Rect choice_number;
	public Rect choice_right_rect_flipped;

	public int once;

	// Use this for initialization
	void Start () {
		// Rects scale with the screen size. On a 1280-wide screen the panel starts at x 400 and is
		// 426 wide, because the width uses integer division.
		centerRect = new Rect((Screen.width/3.2f),(Screen.height/3.8f), (Screen.width/3),(Screen.height/2));
		choice_left_rect = new Rect((Screen.width/6.87f), (Screen.height/2.21f), (Screen.width/6.19f), (Screen.height/7.6f));
		choice_right_rect = new Rect((Screen.width/1.53f), (Screen.height/2.21f), (Screen.width/6.19f), (Screen.height/7.62f));
		// The negative width mirrors the arrow texture, so x is the right edge. The rect spans
		// roughly the same area as choice_right_rect.
		choice_right_rect_flipped = new Rect((Screen.width/1.23f), (Screen.height/2.21f), (Screen.width/-6.19f), (Screen.height/7.62f));
		choice_number = new Rect((Screen.width/2.59f), (Screen.height/2.84f),(Screen.width/5),(Screen.height/3.19f));
	}

	public IEnumerator wait_count () {
		yield return new WaitForSeconds(0.1f);
		once = 0;
	}

	public void Awake () {
		once = 1;
		StartCoroutine(wait_count());
		}

	void OnGUI () {
	
		GUI.DrawTexture(centerRect, center1);
		// The label is "0" followed by the number, so 12 shows as 012.
		GUI.Label(choice_number, "0" + lvlnumber, customGuiStyle);
		
		if (choice_left_rect.Contains(Event.current.mousePosition)) {
			
			GUI.DrawTexture(choice_left_rect, choice2);
			
			Event e = Event.current;
    		// Going down stops at 1.
    		if(e.button == 0 && e.isMouse && (once == 0) && (1 < lvlnumber)) {
				once = 1;
				StartCoroutine(wait_count());
				lvlnumber--;
    		}
		}
		
		else GUI.DrawTexture(choice_left_rect, choice);
		
		if (choice_right_rect.Contains(Event.current.mousePosition)) {
			
			Event e = Event.current;
    		// Increments only while lvlnumber is below levelCount - 1. With 10 scenes the number
    		// can reach 9.
    		if(e.button == 0 && e.isMouse && (once == 0) && ((Application.levelCount - 1) > lvlnumber)) {
				once = 1;
				StartCoroutine(wait_count());
				lvlnumber++;
    		}
			
			GUI.DrawTexture(choice_right_rect_flipped, choice2);
		}
		
		else GUI.DrawTexture(choice_right_rect_flipped, choice);

		if (choice_number.Contains(Event.current.mousePosition)){
			Event e = Event.current;
    		if(e.button == 0 && e.isMouse && (once == 0)) {
				Application.LoadLevel(lvlnumber);
    		}
		}
}
}
