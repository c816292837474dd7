/*
 * Draws three world thumbnails in a row with Unity's immediate-mode GUI and lets the player pick
 * one by click, or, for the second and third, by a static forceBuy request. A pick records the
 * world in level_change, sets the scene fog, starts a grow animation that Update advances, and
 * schedules stop_anim. Half a second later, stop_anim swaps this menu for the shop if the chosen
 * world is not owned. The clicked flag blocks further picks until resetClick clears it a second
 * later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class worldSelection : MonoBehaviour {
	public Texture2D[] worldTexture;
	public Rect[] worldRect;
	public bool[] selectedWorld;
	public static int sW;
	public static float animate1;
	public static float animate2;
	public static float animate3;
	public int i;
	public static int scrollWorld;
	public int clicked;
	public static int winterBought;
	public static int desertBought;
	public shop veikals;
	public optionMenu opcijas;
	public doors durvis;
	public static int forceBuy;
	// Use this for initialization
	public IEnumerator Start () {
		sW = 0;
		// GetInt returns 0 for a missing key, so a key never saved counts as not bought.
		winterBought = PlayerPrefs.GetInt ("item_winterKey");
		desertBought = PlayerPrefs.GetInt ("item_desertKey");
		clicked = 0;
		scrollWorld = -1;
		yield return new WaitForSeconds(0.2f);
	  
		for(i=0;i<worldRect.Length;i++){
			// The left edge is Screen.width*(50+i*100)/340: i=0 gives width/6.8, i=1 width/2.2667,
			// i=2 width/1.36, the same bases Update uses when animating each thumbnail.
			worldRect[i] = new Rect( Screen.width/(340f/(50f+i*100f)),Screen.height/32f, Screen.width/5.3333333333333333333333f, Screen.height/2.7586206896551724137931f); 
		}
		selectedWorld[0]=true;
		selectedWorld[1]=false;
		selectedWorld[2]=false;
		RenderSettings.fog = false;
	}
	public void OnEnable(){
		// Ownership is reread on every enable because stop_anim disables this component when it
		// opens the shop.
		Time.timeScale = 1.5f;
		winterBought = PlayerPrefs.GetInt ("item_winterKey");
		desertBought = PlayerPrefs.GetInt ("item_desertKey");
	}

	// Update is called once per frame
	public void Update () {
		// Once any counter passes 9 all three go back to 0, which ends the grow animation.
		if(animate1 >9 || animate2 >9 || animate3 >9){
			animate1 = 0;		
			animate2 = 0;		
			animate3 = 0;
		}
	  
		  	if(animate1>0){
				// Each second adds 20, so a counter started at 0.01 passes 9 in about 0.45 s. The
				// rect shifts left and up by the counter and grows by three times it.
				animate1+=Time.deltaTime*20;
				worldRect[0] = new Rect( Screen.width/6.8f-animate1,Screen.height/32f-animate1, Screen.width/5.3333333333333333333333f+animate1*3, Screen.height/2.7586206896551724137931f+animate1*3); 
			
			}
			else if(animate2>0){
				animate2+=Time.deltaTime*20;
				worldRect[1] = new Rect( Screen.width/2.2666666666666666666667f-animate2,Screen.height/32f-animate2, Screen.width/5.3333333333333333333333f+animate2*3, Screen.height/2.7586206896551724137931f+animate2*3); 
			
			}
			else if(animate3>0){
				animate3+=Time.deltaTime*20;
				worldRect[2] = new Rect( Screen.width/1.36f-animate3,Screen.height/32f-animate3, Screen.width/5.3333333333333333333333f+animate3*3, Screen.height/2.7586206896551724137931f+animate3*3); 
			
			}
	}
	public IEnumerator stop_anim(){
		yield return new WaitForSeconds(0.5f);  
		// worldPick 1 comes from the third thumbnail and is gated by the winter key. worldPick 2
		// comes from the second and is gated by the desert key.
		if(level_change.worldPick == 1 && winterBought == 0){
			veikals.enabled = true;
			this.enabled = false;
			opcijas.enabled = false;
			durvis.enabled = false;
			shop.nobide = 3;
		}
		else if(level_change.worldPick == 2 && desertBought == 0){
			shop.nobide =3;
			veikals.enabled = true;
			opcijas.enabled = false;
			this.enabled = false;
			durvis.enabled = false;
		}
		// The counters are cleared whether or not the shop was opened.
		animate1 = 0;		
		animate2 = 0;		
		animate3 = 0;	}
	
	public IEnumerator resetClick(){
		yield return new WaitForSeconds(1);  
		clicked = 0;
	}
	
	public void OnGUI(){
	  
		GUI.DrawTexture(worldRect[0], worldTexture[0],ScaleMode.StretchToFill, true, 0);
		GUI.DrawTexture(worldRect[1], worldTexture[1],ScaleMode.StretchToFill, true, 0);
		GUI.DrawTexture(worldRect[2], worldTexture[2],ScaleMode.StretchToFill, true, 0);
		// GetButtonDown is read inside OnGUI, so clicked == 0 keeps one press from picking again
		// during the second before resetClick runs.
		if(worldRect[0].Contains(Event.current.mousePosition) && Input.GetButtonDown("Fire1") && clicked == 0){
			StartCoroutine(resetClick());
			clicked = 1;
			scrollWorld = 0;
			level_change.worldPick = 0;
			level_change.done = 0;
			StartCoroutine(stop_anim());
			animate1+=0.01f;
			animate2 = 0;		
			animate3 = 0;	
			selectedWorld[0]=true;
			selectedWorld[1]=false;
			selectedWorld[2]=false;
			RenderSettings.fog = false;
			// All thumbnails return to their resting layout, and then Update grows only the
			// selected one.
			for(i=0;i<worldRect.Length;i++){
			worldRect[i] = new Rect( Screen.width/(340f/(50f+i*100f)),Screen.height/32f, Screen.width/5.3333333333333333333333f, Screen.height/2.7586206896551724137931f); 
			}
		}
		else if(worldRect[1].Contains(Event.current.mousePosition) && Input.GetButtonDown("Fire1") && clicked == 0 || forceBuy==1 ){
			tutorial.forceBuy =1;
			// Setting -1 makes a forced pick run only once.
			forceBuy=-1;
			StartCoroutine(resetClick());
			sW = 1;
			clicked = 1;
			scrollWorld = 1;
			level_change.worldPick = 2;
			level_change.done = 0;
			StartCoroutine(stop_anim());
			animate2+=0.01f;
			animate1 = 0;		
			animate3 = 0;	
			selectedWorld[1]=true;
			selectedWorld[0]=false;
			selectedWorld[2]=false;
		   
			RenderSettings.fog = true;
			RenderSettings.fogColor = new Color(0.25f, 0.25f, 0.25f);
			RenderSettings.fogDensity = 0.2f;
			for(i=0;i<worldRect.Length;i++){
			worldRect[i] = new Rect( Screen.width/(340f/(50f+i*100f)),Screen.height/32f, Screen.width/5.3333333333333333333333f, Screen.height/2.7586206896551724137931f); 
			}
		}
		else if(worldRect[2].Contains(Event.current.mousePosition) && Input.GetButtonDown("Fire1") && clicked == 0 || forceBuy==2){
			tutorial.forceBuy =2;
			forceBuy=-1;
			StartCoroutine(resetClick());
			sW = 2;
			clicked = 1;
			scrollWorld = 2;
			level_change.done = 0;
			level_change.worldPick = 1;
			StartCoroutine(stop_anim());
			animate3+=0.01f;
			animate1 = 0;		
			animate2 = 0;		
			selectedWorld[2]=true;
			selectedWorld[1]=false;
			selectedWorld[0]=false;
			RenderSettings.fog = true;
			RenderSettings.fogColor = new Color(0.2f, 0.2f, 0.2f);
			RenderSettings.fogDensity = 0.25f;
			for(i=0;i<worldRect.Length;i++){
			worldRect[i] = new Rect( Screen.width/(340f/(50f+i*100f)),Screen.height/32f, Screen.width/5.3333333333333333333333f, Screen.height/2.7586206896551724137931f); 
			}
		}
	}
}
