/*
 * Runs the title menu. Start sizes a background and three buttons as fractions of the screen and
 * seeds the saved progress lists on a first run. OnGUI starts the click coroutine while Fire1 is
 * held over a button.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class start_buttons2 : MonoBehaviour {
	
	public Rect playRect,recordsRect,exitRect,fonsrect;
	public GUIStyle skin	= new GUIStyle();
	/// <summary>
	/// state is the chosen button (1 play, 2 records, 3 exit), or -1 once play or exit is
	/// committed, which blocks further clicks.
	/// </summary>
	public int state;
	public Texture2D fons;
	public Rect fonsRect;

	
	public void Start()
	{
			fonsRect = new Rect(Screen.width/3.64f,Screen.height/78.62f,Screen.width/2.28f,Screen.height/1.068f);
			playRect = new Rect(Screen.width/3.379f,Screen.height/3.160f,Screen.width/2.613f,Screen.height/5.42f);
			recordsRect  = new Rect(Screen.width/3.379f,Screen.height/1.87f,Screen.width/2.613f,Screen.height/5.42f);
			exitRect  = new Rect(Screen.width/3.379f,Screen.height/1.33f,Screen.width/2.613f,Screen.height/5.42f);
			// A first start saves each progress list with a "1" for every level slot, so that Play
			// and the level picker both find them.
			foreach(string list in new string[]{"achi","diamonds","ravens"})
			{
				if(!PlayerPrefs.HasKey(list))
				{
					// With 120 levels in the build, each list gets 116 entries; a build with 117
					// or fewer levels gets 113.
					PlayerPrefs.SetString(list,string.Join(",",System.Linq.Enumerable.Repeat("1",Mathf.Max(113,Application.levelCount-4))));
				}
			}
	}
	
	public IEnumerator click()
	{
		if(state == 1)
		{
			state = -1;
			yield return new WaitForSeconds(0.15f);
			((loading)this.GetComponent(typeof(loading))).enabled = true;
			this.enabled = false;
			Application.LoadLevelAsync("LevelSelection");
		}
		else if(state == 3)
		{
			state = -1;
			yield return new WaitForSeconds(0.15f);
			Application.Quit();
		}
		else if(state == 2)
		{
			// Records only waits, leaving state at 2, so the buttons stay clickable.
			yield return new WaitForSeconds(0.15f);
		}
	}
		
	
	public void OnGUI () 
	{
		GUI.DrawTexture(fonsRect,fons);
		GUI.Button(playRect,"Play",skin);
		GUI.Button(recordsRect,"Records",skin);
		GUI.Button(exitRect,"Exit",skin);

		if(playRect.Contains(Event.current.mousePosition) && state != -1 && Input.GetButton("Fire1"))
		{
			print("here1");
			state = 1;
			StartCoroutine(click());
		}
		if(recordsRect.Contains(Event.current.mousePosition) && state != -1 && Input.GetButton("Fire1"))
		{
			state = 2;
			StartCoroutine(click());
		}
		if(exitRect.Contains(Event.current.mousePosition) && state != -1 && Input.GetButton("Fire1"))
		{
			state = 3;
			StartCoroutine(click());
		}
	}
}
