/*
 * Runs an in-game item shop drawn with Unity's immediate-mode GUI. It shows a paged list of three
 * items at a time, bought with points (moneyP) or diamonds (moneySN), and a second screen that
 * starts Google Play purchases of diamond packs. OnEnable sets up the tutorial, lays out every
 * rect through change_resolution and loads owned counts and points from PlayerPrefs. OnGUI draws
 * the current screen, handles clicks and writes each purchase straight back to PlayerPrefs. Update
 * animates buttons, relays out on screen-size changes, picks up billing results and disables the
 * component once chosen reaches -1. OnDisable copies the counts into GUI_elementi, saves prefs and
 * hands time, tutorial, menus, end screen and camera back to the game.
 */
using UnityEngine;

[System.Serializable]
public class shop : MonoBehaviour {
	
	public Texture2D[] backTexture;
	/// <summary>
	/// One icon per item, indexed like itemNames, priceP, priceSN, itemText and owned. Its Length
	/// bounds paging: the right arrow and the scroll wheel stop moving forward once nobide+3 is no
	/// longer below it.
	/// </summary>
	public Texture2D[] items;
	public Texture2D[] onceItems;
	/// <summary>
	/// Each name is the suffix of the PlayerPrefs keys "item_"+name and "tmp_item_"+name and of the
	/// item field posted to the server. The loops in Start and OnEnable index it up to
	/// owned.Length, so it needs at least that many entries.
	/// </summary>
	public string[] itemNames;
	public string[] onceItemNames;
	
	public Texture2D backgroundTexture;
	public Texture2D signTexture;
	
	public Texture2D moneyPTexture;
	public Texture2D moneySNTexture;
	public Texture2D pogaRightTexture;
	public Texture2D pogaLeftTexture;
	public Texture2D buyPTexture;
	public Texture2D buySNTexture;
	public Texture2D buyDiamondTexture;
	public Texture2D buyDiamondBGTexture;
	
	/// <summary>
	/// Panel drawn behind the three item rows on the item-list screen; like every rect here it is
	/// rebuilt from the screen size in change_resolution.
	/// </summary>
	public Rect fonsRect;
	public Rect pogaRightRect;
	public Rect pogaLeftRect;
	public Rect signRect;
	public Rect moneyPRect;
	public Rect moneySNRect;
	public Rect moneyPTextRect;
	public Rect moneySNTextRect;
	/// <summary>
	/// The per-row rect arrays are written at indices 0 to 2 by change_resolution. Slot r is the
	/// row that shows item nobide+r.
	/// </summary>
	public Rect[] buyPRect;
	public Rect[] buySNRect;
	public Rect[] pricePRect;
	public Rect[] priceSNRect;
	public Rect[] itemTextRect;
	public Rect[] itemTextureRect;
	public Rect[] itemCountRect;
	public Rect buyDiamondsRect;
	public Rect buyDiamondsBGRect;
	public Rect backToStoreRect;
	public Rect buyDiamondRect;
	public Rect diamond100Rect;
	public Rect diamond200Rect;
	public Rect diamond500Rect;
	public Rect diamond1000Rect;
	public Texture2D diamond100Texture;
	public Texture2D diamond200Texture;
	public Texture2D diamond500Texture;
	public Texture2D diamond1000Texture;
	public Rect diamondText;
	
	public bool upClick;
	public bool downClick;
	
	
	
	
	/// <summary>
	/// Index of the item in the top row. Paging moves it in steps of 3, so rows 0, 1 and 2 show
	/// items nobide, nobide+1 and nobide+2. Being static, it keeps its page between openings of the
	/// shop, and Start resets it only in scene 0.
	/// </summary>
	public static int nobide;						//pirmais parādāms
	/// <summary>
	/// Loaded from the "pointsTotal" pref in Start and OnEnable and written back to that key after
	/// each points purchase.
	/// </summary>
	public int moneyP=0;							//spēlēvais solo
	/// <summary>
	/// Static diamond balance. It is mirrored to the "money" pref after each diamond purchase and
	/// in OnDisable, and reloaded from that pref when the billing listener raises its bought flag.
	/// </summary>
	public static int moneySN=0;						//diamanti
	/// <summary>
	/// Count per item. It is reloaded from the "tmp_item_" prefs on enable, clamped at 0 from
	/// below, and capped at 99 by the checks in every buy branch.
	/// </summary>
	public int[] owned;								//cik itemus nopircis
	/// <summary>
	/// A price of 0 or below hides the points button and price text for that item.
	/// </summary>
	public int[] priceP;							//itmu cenas par punktiem
	/// <summary>
	/// The diamond button and price appear only while this is positive. One-time items get -1 once
	/// bought, here or in Start, so their button disappears.
	/// </summary>
	public int[] priceSN;							//itmu cenas par diamantiem
	public int buyDiamondCount=0;
	/// <summary>
	/// True while the application is paused. Update skips the button shake while it is set.
	/// </summary>
	public bool lostFocus=false;
	public float lastTime=0f;
	/// <summary>
	/// Realtime of the last click on any buy button, successful or not. It gates further buy clicks
	/// for 0.1 s and the shortage alerts for 0.3 s.
	/// </summary>
	public float lastTime2=0f;
	public float diamondPrice;
	
	
	/// <summary>
	/// Description per item. Its Length decides whether rows 1 and 2 hold an item or show "There is
	/// no item here".
	/// </summary>
	public string[] itemText;					
	
	public GUIStyle textStyle;
	public GUIStyle moneyPStyle;
	public GUIStyle moneySNStyle;
	public GUIStyle priceStyle;
	public GUIStyle diamondStyle;
	public GUIStyle diamondStyleInput;
	public Font[] fonts;
	
	/// <summary>
	/// Screen size at the last layout. Update compares it with the current size and calls
	/// change_resolution only when either value differs.
	/// </summary>
	public float last_height=0;
	public float last_width=0;
	
	
	
	/// <summary>
	/// +1 while the shaken diamond button grows, -1 while it shrinks. It flips after each full
	/// second.
	/// </summary>
	public int shakeDir;
	/// <summary>
	/// Realtime of the last shake step, so each frame scales the rect by the time elapsed since the
	/// previous frame only.
	/// </summary>
	public float shakeTime;
	/// <summary>
	/// Realtime of the last direction flip. Update flips shakeDir once more than one second has
	/// passed since it.
	/// </summary>
	public float shakeLastTime;
	
	//pogas
	public static int chosen=0;
	/// <summary>
	/// Set to 1 by a handled click and cleared when Fire1 is released. OnGUI runs for several
	/// events per frame while GetButtonDown stays true for the whole frame, so without this flag
	/// one press could page or open a screen more than once.
	/// </summary>
	public int once=0;
	
	
	/// <summary>
	/// Camera whose cullingMask OnDisable sets according to score_system.fail.
	/// </summary>
	public Camera kamera;
	
	/// <summary>
	/// End screen that OnDisable enables instead of the shop when score_system.end1 is set.
	/// </summary>
	public endScreen endScr;
	
	/// <summary>
	/// Copy of owned[2] taken in OnDisable, next to GUI_elementi.heavyLives.
	/// </summary>
	public static int savedHeavyCount=0;
	public static string testPurchases;
	
	//uznirst
	public Texture2D close;	
	/// <summary>
	/// Close button. The close animation inflates it in place, closeRect.y is zeroed on the diamond
	/// screen, and change_resolution restores it.
	/// </summary>
	public Rect closeRect;
	/// <summary>
	/// Realtime of the last close-animation step, used as the start of the next frame's delta.
	/// </summary>
	public float timeCount=0;
	/// <summary>
	/// 0 means no close animation is running. A click on the close button sets 0.01, Update raises
	/// it past 2 and then lowers it back to 0 or below, and closethis runs at that point.
	/// </summary>
	public float animate=0;
	/// <summary>
	/// Direction of the close animation: 1 while animate rises, -1 after it passes 2.
	/// </summary>
	public int dir=0;
	 
	
	public bool closing=false;
	
	/// <summary>
	/// Tutorial page captured in OnEnable before it is overwritten with 75 or 47, so OnDisable can
	/// restore it or hand it to pause.
	/// </summary>
	public int tempPage=0;
	public int test1=0;
	public Rect oldPriceSN;
	
	/// <summary>
	/// Menu components that OnDisable enables again. Those present in the scene are assigned; each
	/// group is null-checked before use.
	/// </summary>
	public optionMenu startButtons;
	public worldSelection pasaules;
	public optionMenu opcijas;
	public doors durvis;
	
	public tutorial tut;
	
	
	/// <summary>
	/// Drawn over the whole screen on every GUI event, including while chosen is -1.
	/// </summary>
	public Texture2D background;
	public Rect backgroundRect;
	
	
	
	/// <summary>
	/// Runs once per instance. It sets fixed prices for items 0 to 2, loads owned counts and both
	/// balances from PlayerPrefs, and hides the diamond buttons of one-time items already bought.
	/// </summary>
	public void  Start (){
		backgroundRect=new Rect(0,0,Screen.width,Screen.height);
		// The diamond screen starts purchases only while IABAndroidEventListener.IABsupported is
		// true, and shows a label saying whether the store is supported.
		IABAndroid.startCheckBillingAvailableRequest();
		shakeTime=Time.realtimeSinceStartup;
		shakeLastTime=Time.realtimeSinceStartup;
		shakeDir=1;
		test1=0;
		animate=0;
		// Only in scene 0 does the shop start on the first page. In other scenes the static nobide
		// keeps the page from the last opening.
		if(Application.loadedLevel<1){
			nobide=0;
		}
		chosen=0;
		last_height=last_width=0;
		diamondPrice=0.05f;
		// These prices override whatever the inspector held for items 0 to 2. Entries from index 3
		// on keep their inspector values.
		priceP[0]=3500;
		priceP[1]=1500;
		priceP[2]=6000;
		
		priceSN[0]=2;
		priceSN[1]=1;
		priceSN[2]=2;
		
		//itemu skaits no prefsiem

		for(int i=0; i<owned.Length;i++){
			owned[i]=PlayerPrefs.GetInt("tmp_item_"+itemNames[i]);

		}

		// A stored flag above 0 means the one-time item was bought before; a diamond price of -1
		// then hides its buy button. The priceSN>0 test leaves prices of 0 or below as they are.
		// Indices 3 to 6 are touched here, so priceSN must hold at least seven entries.
		if(PlayerPrefs.GetInt("item_multi")>0 && priceSN[3]>0){
			priceSN[3]=-1;
		}
		if(PlayerPrefs.GetInt("item_desertKey")>0 && priceSN[4]>0){
			priceSN[4]=-1;
		}
		if(PlayerPrefs.GetInt("item_winterKey")>0 && priceSN[5]>0){
			priceSN[5]=-1;
		}
		if(PlayerPrefs.GetInt("item_raven")>0 && priceSN[6]>0){
			priceSN[6]=-1;
		}

		// Only entries 0 to 5 are written. A longer itemText keeps its inspector strings for the
		// rest, and those extra entries still count toward the row checks in OnGUI.
		itemText[0]="Double points gained";
		itemText[1]="Show flight trajectory\nand target"; //when throwing
		itemText[2]="Support heavy headgehog\nfor cracking boxes";
		itemText[3]="Start each level\nwith 10 hedgehogs";
		itemText[4]="Unlock desert levels";
		itemText[5]="Unlock winter levels";
		
		
		
		// Both balances come from prefs, so purchases made in earlier sessions and saved by the
		// buy branches show up here.
		moneyP=PlayerPrefs.GetInt("pointsTotal");
		moneySN=PlayerPrefs.GetInt("money");
	}
	
	/// <summary>
	/// Runs on every opening of the shop. It routes the tutorial, blocks starsEffect, resets the
	/// shake state and layout, and reloads owned counts and points.
	/// </summary>
	public void OnEnable (){
		
		if(tut){
			// The page is captured before any of the branches below overwrite it; OnDisable uses
			// tempPage to put the tutorial back.
			tempPage=tutorial.page;	//jo nomaināsies uz 47!!!
			
			// A pending forceBuy enables the tutorial on page 75.
			if(tutorial.forceBuy>0){
				tut.enabled=true;
				tutorial.page=75;

			}
			
			// While the "tutShop" pref is still 0 and no forceBuy is pending, the tutorial opens
			// on page 47. If the pref is nonzero and no forceBuy is pending, the tutorial is
			// switched off with page -1.
			if(PlayerPrefs.GetInt("tutShop")==0 && tutorial.forceBuy==0){
				
				tempPage=tutorial.page;	//jo nomaināsies uz 47!!!
				tut.enabled=true;
				tutorial.page=47;
				
				
			}else if(tut && tutorial.forceBuy==0){
				
				tut.enabled=false;
				tutorial.page=-1;
			}
			
			
		}
		// Held at 1 while the shop is open; OnDisable sets it back to 0.
		starsEffect.forcedisable=1;
		shakeTime=Time.realtimeSinceStartup;
		shakeLastTime=Time.realtimeSinceStartup;
		shakeDir=1;
		// Recomputes every rect for the current screen and undoes any leftover shake or
		// close-button inflation from a previous opening.
		change_resolution();
		
		owned[2]=GUI_elementi.heavyLives;
		owned[0]=GUI_elementi.x2Count;
		owned[1]=(GUI_elementi.roseCount+rose_collision.pickedRoses);
		// Counts come from the "tmp_item_" prefs, which every buy branch increments. Negative
		// stored values are clamped to 0, so the rows never show a negative count.
		for(int i=0; i<owned.Length;i++){
			owned[i]=PlayerPrefs.GetInt("tmp_item_"+itemNames[i]);
			if(owned[i]<0){
				owned[i]=0;
			}
		}
		
		moneyP=PlayerPrefs.GetInt("pointsTotal");
		//itemu skaits no prefsiem
		
	}

	
	
	
	
	/// <summary>
	/// Runs when the shop is switched off, usually through Update once chosen is -1. It restores
	/// navigation, tutorial, time scale and camera, and persists the diamond balance and item
	/// counts.
	/// </summary>
	public void OnDisable (){
		
		
		// false1 holds true, so the end1==false1 test below is true exactly when end1 is true.
		bool false1=true;
		
		// When the picked world (worldPick 2 or 1) has not been bought, doors.sceneNumber is set
		// back to the stored "lastLevel" instead.
		if(level_change.worldPick==2 && worldSelection.desertBought==0){
			doors.sceneNumber=PlayerPrefs.GetInt("lastLevel");
		}else if(level_change.worldPick==1 && worldSelection.winterBought==0){
			doors.sceneNumber=PlayerPrefs.GetInt("lastLevel");
		}
		
		
		if(tut){
			
			// Finishes a forced purchase while "tutON2" is 1 by clearing forceBuy. The saved page
			// comes back when it was 1 to 5 or the scene is not 1; otherwise the tutorial is
			// hidden.
			if(tutorial.forceBuy>0 && PlayerPrefs.GetInt("tutON2")==1){
				tutorial.forceBuy=0;
				if((tempPage>0 && tempPage<6) || Application.loadedLevel!=1){
					tutorial.page=tempPage;
				}else{
					tutorial.page=-1;
					tut.enabled=false;
				}
			}else{
				
				// Without a pending forced purchase, the saved page is handed to pause and the
				// tutorial is switched off here. The next block may switch it on again.
				pause.tempPage=tempPage;
				tut.enabled=false;
			}
			
			
			// Outside scenes 1 and 2 the tutorial stays off.
			if(tut && Application.loadedLevel!=1 && Application.loadedLevel!=2){
				tut.enabled=false;
				
			}else if(tut){
				
				
				// In scenes 1 and 2, with "tutON2" at 1 and the game not paused, the tutorial
				// resumes. It goes to the page before the saved one if the level has ended, to the
				// saved page if it is 0 to 5, and is switched off for anything else.
				if(Application.loadedLevel==1 || Application.loadedLevel==2){
					
					if(PlayerPrefs.GetInt("tutON2")==1 && !pause.paused){
						
						tut.enabled=true;
						
						if(score_system.end1==false1){
							tutorial.page=tempPage-1;
							
						}
						else if(tempPage>=0 && tempPage<6){
							tutorial.page=tempPage;
							
						}else{
							tutorial.page=-1; 
							tut.enabled=false;
						}
					}
					
				}
			}
		}
		// Releases the block set in OnEnable.
		starsEffect.forcedisable=0;
		
		// Clearing sW stops Update from shaking a diamond button the next time the shop opens,
		// unless something sets it again.
		worldSelection.sW=0;
		// The world-selection menu, options and doors come back together. The time scale set here
		// can be replaced by the end-screen and pause branch below.
		if (pasaules){
			
			pasaules.enabled=true;
			opcijas.enabled=true;
			durvis.enabled=true;
			Time.timeScale=1.5f;
		}
		
		if(startButtons){
			startButtons.enabled=true;
		}
		
		// Saves the diamond balance, then pushes the owned counts for items 0 to 2 into the static
		// counters that GUI_elementi keeps.
		PlayerPrefs.SetInt("money",moneySN);
		
		GUI_elementi.roseCount=owned[1];
		GUI_elementi.x2Count=owned[0];
		GUI_elementi.heavyLives=owned[2];
		savedHeavyCount=owned[2];
		
		// Writes all the pref changes made by purchases and above to storage.
		PlayerPrefs.Save ();
		
		
		
		
		// OnGUI sets Time.timeScale to 0 on every GUI call while the shop is open. Here it goes
		// back to 1 when the end screen takes over or the game is not paused; a paused game keeps
		// its scale.
		if(endScr && score_system.end1 ){
			Time.timeScale=1;	
			endScr.enabled=true;
		}else{ if(pause.paused==false){
				Time.timeScale=1;	}	
		}	
		
		
		
		// A fail value of -1 also marks the level finished. The two branches give the camera
		// different culling masks, and only the second one null-checks kamera.
		if(score_system.fail==-1){
			score_system.finished=true;
			kamera.cullingMask=24575; 
		}else{
			if(kamera){
				kamera.cullingMask=-16385;
			}
		}
		
		
	}
	
	
	/// <summary>
	/// Recomputes every rect as a fixed fraction of the current screen size and picks fonts by
	/// resolution tier. It also undoes the shake and close-button animations, because they change
	/// buySNRect[1], buySNRect[2] and closeRect in place. That is why paging, OnEnable and
	/// closethis all call it.
	/// </summary>
	public  void change_resolution (){
		shakeTime=Time.realtimeSinceStartup;
		shakeLastTime=Time.realtimeSinceStartup;
		dir=1;
		//aizver animaciju

		fonsRect=new Rect(Screen.width/4.958678f,Screen.height/14.285714f,Screen.width/1.6759777f,Screen.height/1.0899183f);
	

		// The four pack rects below are derived from this background. Their columns start at x +
		// w/9 and x + 5w/9 and are w/3 wide and h/3 tall. At 1280x720 the background is 192, 22.5,
		// ≈894 by 675, so diamond100Rect starts at x ≈ 291 and is ≈298 wide.
		buyDiamondsBGRect=new Rect(Screen.width/6.6666665f,Screen.height/32,Screen.width/1.4309524f,Screen.height/1.0666667f);
	
		
		// Label area for the pack or store-support text. Its height is a fixed 64 px, not a screen
		// fraction.
		diamondText=new Rect(Screen.width/4.0f,Screen.height/9.375f,Screen.width/2,64);
		diamond100Rect=new Rect(buyDiamondsBGRect.x+buyDiamondsBGRect.width/9 ,2*buyDiamondsBGRect.height/9,buyDiamondsBGRect.width/3 ,buyDiamondsBGRect.height/3 );
		
		diamond200Rect=new Rect(buyDiamondsBGRect.x+5*buyDiamondsBGRect.width/9 ,Screen.height/4,buyDiamondsBGRect.width/3 ,buyDiamondsBGRect.height/3 );
		
		diamond500Rect=new Rect(buyDiamondsBGRect.x+buyDiamondsBGRect.width/9 ,buyDiamondsBGRect.y+5*buyDiamondsBGRect.height/9,buyDiamondsBGRect.width/3 ,buyDiamondsBGRect.height/3 );
		
		diamond1000Rect=new Rect(buyDiamondsBGRect.x+5*buyDiamondsBGRect.width/9 ,buyDiamondsBGRect.y+5*buyDiamondsBGRect.height/9,buyDiamondsBGRect.width/3 ,buyDiamondsBGRect.height/3 );
		
		
		buyDiamondRect=new Rect(Screen.width/1.1377778f,Screen.height/18.75f,Screen.width/16f,Screen.height/9.375f);
		
		// The first matching tier wins. A 1280x720 screen takes this one, 854x480 the second,
		// 800x480 the third, and anything smaller, such as 800x400, the last. The tiers use font
		// indices up to 4, so fonts needs at least five entries.
		if(Screen.height>=600 && Screen.width>=1000){
			//hd
			
			
			textStyle.font=fonts[2];
			priceStyle.font=fonts[2];
			moneyPStyle.font=fonts[2];
			moneySNStyle.font=fonts[2];

			diamondStyle.font=fonts[4];
			diamondStyleInput.font=fonts[4];
			
			// Close button near the top right corner of the panel. Each tier has its own fractions
			// for it.
			closeRect=new Rect (Screen.width/1.4948905f,
			                    Screen.height/10.909091f,
			                    Screen.width/17.066668f,
			                    Screen.height/12f);
			
			
			
			
			//pogas
			pogaLeftRect=new Rect (Screen.width/240,
			                       Screen.height/3.2f,
			                       Screen.width/5.2863436f,
			                       Screen.height/2.5641026f);
			
			// Page arrows sit at the left and right screen edges, vertically from h/3.2 for
			// h/2.56. They are the same in all four tiers.
			pogaRightRect=new Rect (Screen.width/1.2396694f,
			                        Screen.height/3.2f,
			                        Screen.width/5.2863436f,
			                        Screen.height/2.5641026f);
			
			//zime
			signRect=new Rect (Screen.width/2.9925187f,
			                   Screen.height/320,
			                   Screen.width/3.0150754f,
			                   Screen.height/5.4054055f);
			
			//money
			moneyPRect=new Rect (Screen.width/240,
			                     Screen.height/160,
			                     Screen.width/3.883495f,
			                     Screen.height/9.195402f);
			
			// Diamond counter at the top right. In OnGUI, tapping it opens the diamond-pack
			// screen.
			moneySNRect=new Rect (Screen.width/1.3544018f,
			                      Screen.height/160,
			                      Screen.width/3.7037036f,
			                      Screen.height/6.557377f);
			
			moneyPTextRect=new Rect (Screen.width/13.714286f,
			                         Screen.height/53.333332f,
			                         Screen.width/5.3333335f,
			                         Screen.height/16);
			
			moneySNTextRect=new Rect (Screen.width/1.3544018f,
			                          Screen.height/53.333332f,
			                          Screen.width/6,
			                          Screen.height/16);
			
			
			
			// The three rows share x and size and differ only in y. At 720 px height they start at
			// about 141, 335 and 532, roughly 20%, 47% and 74% of the screen.
			itemTextureRect[0]=new Rect (Screen.width/3.6571429f,
			                             Screen.height/5.12f,
			                             Screen.width/7.3846154f,
			                             Screen.height/4.923077f);
			
			itemTextureRect[1]=new Rect (Screen.width/3.6571429f,
			                             Screen.height/2.147651f,
			                             Screen.width/7.3846154f,
			                             Screen.height/4.923077f);
			
			itemTextureRect[2]=new Rect (Screen.width/3.6571429f,
			                             Screen.height/1.3530655f,
			                             Screen.width/7.3846154f,
			                             Screen.height/4.923077f);
			
			// Description boxes start to the right of the icons at the same row heights.
			itemTextRect[0]=new Rect (Screen.width/2.4094117f,
			                          Screen.height/5.12f,
			                          Screen.width/3.1030302f,
			                          Screen.height/8);
			
			itemTextRect[1]=new Rect (Screen.width/2.4094117f,
			                          Screen.height/2.1548822f,
			                          Screen.width/3.1030302f,
			                          Screen.height/8);
			
			itemTextRect[2]=new Rect (Screen.width/2.4094117f,
			                          Screen.height/1.3646055f,
			                          Screen.width/3.1030302f,
			                          Screen.height/8);
			
			
			// Count labels ("x" plus owned) sit under each icon, at about 36%, 63% and 90% of the
			// height.
			itemCountRect[0]=new Rect (Screen.width/2.884507f,
			                           Screen.height/2.7826087f,
			                           Screen.width/10,
			                           Screen.height/12.8f);
			
			itemCountRect[1]=new Rect (Screen.width/2.884507f,
			                           Screen.height/1.5880893f,
			                           Screen.width/10,
			                           Screen.height/12.8f);
			
			itemCountRect[2]=new Rect (Screen.width/2.884507f,
			                           Screen.height/1.1111112f,
			                           Screen.width/10,
			                           Screen.height/12.8f);
			
			
			// Points buttons for rows 0 to 2. Their y fractions, shared with buySNRect, put them
			// in the lower half of each row.
			buyPRect[0]=new Rect (Screen.width/2.1333334f,
			                      Screen.height/3.047619f,
			                      Screen.width/9.375f,
			                      Screen.height/9.638555f);
			
			buyPRect[1]=new Rect (Screen.width/2.1333334f,
			                      Screen.height/1.6710182f,
			                      Screen.width/9.375f,
			                      Screen.height/9.638555f);
			
			buyPRect[2]=new Rect (Screen.width/2.1333334f,
			                      Screen.height/1.1510792f,
			                      Screen.width/9.375f,
			                      Screen.height/9.638555f);
			
			
			// Diamond buttons. Update's shake changes slots 1 and 2 of this array directly, and
			// the next call here restores them.
			buySNRect[0]=new Rect (Screen.width/1.5058824f,
			                       Screen.height/3.047619f,
			                       Screen.width/13.043478f,
			                       Screen.height/10.526316f);
			
			buySNRect[1]=new Rect (Screen.width/1.5058824f,
			                       Screen.height/1.6710182f,
			                       Screen.width/13.043478f,
			                       Screen.height/10.526316f);
			
			buySNRect[2]=new Rect (Screen.width/1.5058824f,
			                       Screen.height/1.1510792f,
			                       Screen.width/13.043478f,
			                       Screen.height/10.526316f);
			
			// Price text for points, at the same x as the description box and just below the buy
			// button's top edge.
			pricePRect[0]=new Rect (Screen.width/2.4094117f,
			                        Screen.height/2.909091f,
			                        Screen.width/9.6f,
			                        Screen.height/16);
			
			pricePRect[1]=new Rect (Screen.width/2.4094117f,
			                        Screen.height/1.6284987f,
			                        Screen.width/9.6f,
			                        Screen.height/16);
			
			pricePRect[2]=new Rect (Screen.width/2.4094117f,
			                        Screen.height/1.1307421f,
			                        Screen.width/9.6f,
			                        Screen.height/16);
			
			// Price text for diamonds, next to the diamond buy buttons.
			priceSNRect[0]=new Rect (Screen.width/1.6253968f,
			                         Screen.height/2.909091f,
			                         Screen.width/9.6f,
			                         Screen.height/16);
			
			priceSNRect[1]=new Rect (Screen.width/1.6253968f,
			                         Screen.height/1.6284987f,
			                         Screen.width/9.6f,
			                         Screen.height/16);
			
			priceSNRect[2]=new Rect (Screen.width/1.6253968f,
			                         Screen.height/1.1307421f,
			                         Screen.width/9.6f,
			                         Screen.height/16);
			
			
			// Replaces the y of both balance labels for this tier; at 720 px height it becomes 18.
			moneyPTextRect.y=moneySNTextRect.y=Screen.height/40f;
			
		}else if(Screen.height>=480 && Screen.width>=854){
			
			textStyle.font=fonts[1];
			priceStyle.font=fonts[1];
			moneyPStyle.font=fonts[1];
			moneySNStyle.font=fonts[1];
			diamondStyle.font=fonts[4]; 
			diamondStyleInput.font=fonts[4];
			
			// From here on the second tier repeats the first tier's layout. Only some x fractions
			// and the fonts differ, and diamondStyle still uses fonts[4].
			closeRect=new Rect (Screen.width/1.5115044f,
			                    Screen.height/10.909091f,
			                    Screen.width/17.791666f,
			                    Screen.height/12f);
			
			pogaLeftRect=new Rect (Screen.width/240,
			                       Screen.height/3.2f,
			                       Screen.width/5.2863436f,
			                       Screen.height/2.5641026f);
			pogaRightRect=new Rect (Screen.width/1.2396694f,
			                        Screen.height/3.2f,
			                        Screen.width/5.2863436f,
			                        Screen.height/2.5641026f);
			signRect=new Rect (Screen.width/2.9925187f,
			                   Screen.height/320,
			                   Screen.width/3.0150754f,
			                   Screen.height/5.4054055f);
			
			//money
			moneyPRect=new Rect (Screen.width/240,
			                     Screen.height/160,
			                     Screen.width/3.883495f,
			                     Screen.height/9.195402f);
			moneySNRect=new Rect (Screen.width/1.3544018f,
			                      Screen.height/160,
			                      Screen.width/3.7037036f,
			                      Screen.height/6.557377f);
			
			
			moneyPTextRect=new Rect (Screen.width/13.714286f,
			                         Screen.height/53.333332f,
			                         Screen.width/5.3333335f,
			                         Screen.height/16);
			moneySNTextRect=new Rect (Screen.width/1.3544018f,
			                          Screen.height/53.333332f,
			                          Screen.width/6,
			                          Screen.height/16);
			
			
			
			
			itemTextureRect[0]=new Rect (Screen.width/3.618644f,
			                             Screen.height/5.12f,
			                             Screen.width/7.3846154f,
			                             Screen.height/4.923077f);
			itemTextureRect[1]=new Rect (Screen.width/3.618644f,
			                             Screen.height/2.147651f,
			                             Screen.width/7.3846154f,
			                             Screen.height/4.923077f);
			itemTextureRect[2]=new Rect (Screen.width/3.618644f,
			                             Screen.height/1.3530655f,
			                             Screen.width/7.3846154f,
			                             Screen.height/4.923077f);
			
			
			itemTextRect[0]=new Rect (Screen.width/2.3722222f,
			                          Screen.height/5.12f,
			                          Screen.width/3.2846153f,
			                          Screen.height/8);
			itemTextRect[1]=new Rect (Screen.width/2.3722222f,
			                          Screen.height/2.1548822f,
			                          Screen.width/3.2846153f,
			                          Screen.height/8);
			itemTextRect[2]=new Rect (Screen.width/2.3722222f,
			                          Screen.height/1.3646055f,
			                          Screen.width/3.2846153f,
			                          Screen.height/8);
			
			
			
			itemCountRect[0]=new Rect (Screen.width/2.711111f,
			                           Screen.height/2.7826087f,
			                           Screen.width/10,
			                           Screen.height/12.8f);
			itemCountRect[1]=new Rect (Screen.width/2.711111f,
			                           Screen.height/1.5880893f,
			                           Screen.width/10,
			                           Screen.height/12.8f);
			itemCountRect[2]=new Rect (Screen.width/2.711111f,
			                           Screen.height/1.1111112f,
			                           Screen.width/10,
			                           Screen.height/12.8f);
			
			
			
			
			buyPRect[0]=new Rect (Screen.width/2.1897435f,
			                      Screen.height/3.047619f,
			                      Screen.width/9.375f,
			                      Screen.height/9.638555f);
			buyPRect[1]=new Rect (Screen.width/2.1897435f,
			                      Screen.height/1.6710182f,
			                      Screen.width/9.375f,
			                      Screen.height/9.638555f);
			buyPRect[2]=new Rect (Screen.width/2.1897435f,
			                      Screen.height/1.1510792f,
			                      Screen.width/9.375f,
			                      Screen.height/9.638555f);
			
			
			
			
			buySNRect[0]=new Rect (Screen.width/1.5115044f,
			                       Screen.height/3.047619f,
			                       Screen.width/13.043478f,
			                       Screen.height/10.526316f);
			buySNRect[1]=new Rect (Screen.width/1.5115044f,
			                       Screen.height/1.6710182f,
			                       Screen.width/13.043478f,
			                       Screen.height/10.526316f);
			buySNRect[2]=new Rect (Screen.width/1.5115044f,
			                       Screen.height/1.1510792f,
			                       Screen.width/13.043478f,
			                       Screen.height/10.526316f);
			
			
			
			
			
			pricePRect[0]=new Rect (Screen.width/2.388811f,
			                        Screen.height/2.909091f,
			                        Screen.width/9.6f,
			                        Screen.height/16);
			pricePRect[1]=new Rect (Screen.width/2.388811f,
			                        Screen.height/1.6284987f,
			                        Screen.width/9.6f,
			                        Screen.height/16);
			pricePRect[2]=new Rect (Screen.width/2.388811f,
			                        Screen.height/1.1307421f,
			                        Screen.width/9.6f,
			                        Screen.height/16);
			
			
			priceSNRect[0]=new Rect (Screen.width/1.5962617f,
			                         Screen.height/2.909091f,
			                         Screen.width/9.6f,
			                         Screen.height/16);
			priceSNRect[1]=new Rect (Screen.width/1.5962617f,
			                         Screen.height/1.6284987f,
			                         Screen.width/9.6f,
			                         Screen.height/16);
			priceSNRect[2]=new Rect (Screen.width/1.5962617f,
			                         Screen.height/1.1307421f,
			                         Screen.width/9.6f,
			                         Screen.height/16);
			
			
			// For a 480 px tall screen both balance labels move to y = 15.
			moneyPTextRect.y=moneySNTextRect.y=Screen.height/32f;
			
		}else if(Screen.height>=480 && Screen.width>=800){
			
			// Third tier: the same fonts as the second for text, with fonts[3] for the diamond
			// styles.
			textStyle.font=fonts[1];
			priceStyle.font=fonts[1];
			moneyPStyle.font=fonts[1];
			moneySNStyle.font=fonts[1];
			diamondStyle.font=fonts[3];
			diamondStyleInput.font=fonts[3];
			
			closeRect=new Rect (Screen.width/1.4953271f,
			                    Screen.height/10.909091f,
			                    Screen.width/16.666666f,
			                    Screen.height/12f);
			
			pogaLeftRect=new Rect (Screen.width/240,
			                       Screen.height/3.2f,
			                       Screen.width/5.2863436f,
			                       Screen.height/2.5641026f);
			pogaRightRect=new Rect (Screen.width/1.2396694f,
			                        Screen.height/3.2f,
			                        Screen.width/5.2863436f,
			                        Screen.height/2.5641026f);
			
			signRect=new Rect (Screen.width/2.9925187f,
			                   Screen.height/320,
			                   Screen.width/3.0150754f,
			                   Screen.height/5.4054055f);
			
			//money
			
			moneyPRect=new Rect (Screen.width/240,
			                     Screen.height/160,
			                     Screen.width/3.883495f,
			                     Screen.height/9.195402f);
			moneySNRect=new Rect (Screen.width/1.3544018f,
			                      Screen.height/160,
			                      Screen.width/3.7037036f,
			                      Screen.height/6.557377f);
			
			
			
			moneyPTextRect=new Rect (Screen.width/13.714286f,
			                         Screen.height/53.333332f,
			                         Screen.width/5.3333335f,
			                         Screen.height/16);
			moneySNTextRect=new Rect (Screen.width/1.3544018f,
			                          Screen.height/53.333332f,
			                          Screen.width/6,
			                          Screen.height/16);
			
			
			
			itemTextureRect[0]=new Rect (Screen.width/3.7558684f,
			                             Screen.height/5.12f,
			                             Screen.width/7.3846154f,
			                             Screen.height/4.923077f);
			itemTextureRect[1]=new Rect (Screen.width/3.7558684f,
			                             Screen.height/2.147651f,
			                             Screen.width/7.3846154f,
			                             Screen.height/4.923077f);
			itemTextureRect[2]=new Rect (Screen.width/3.7558684f,
			                             Screen.height/1.3530655f,
			                             Screen.width/7.3846154f,
			                             Screen.height/4.923077f);
			
			
			itemTextRect[0]=new Rect (Screen.width/2.3529413f,
			                          Screen.height/5.12f,
			                          Screen.width/3.2f,
			                          Screen.height/8);
			itemTextRect[1]=new Rect (Screen.width/2.3529413f,
			                          Screen.height/2.1548822f,
			                          Screen.width/3.2f,
			                          Screen.height/8);
			itemTextRect[2]=new Rect (Screen.width/2.3529413f,
			                          Screen.height/1.3646055f,
			                          Screen.width/3.2f,
			                          Screen.height/8);
			
			
			
			itemCountRect[0]=new Rect (Screen.width/2.8070176f,
			                           Screen.height/2.7826087f,
			                           Screen.width/10,
			                           Screen.height/12.8f);
			itemCountRect[1]=new Rect (Screen.width/2.8070176f,
			                           Screen.height/1.5880893f,
			                           Screen.width/10,
			                           Screen.height/12.8f);
			itemCountRect[2]=new Rect (Screen.width/2.8070176f,
			                           Screen.height/1.1111112f,
			                           Screen.width/10,
			                           Screen.height/12.8f);
			
			
			
			
			buyPRect[0]=new Rect (Screen.width/2.162162f,
			                      Screen.height/3.047619f,
			                      Screen.width/9.375f,
			                      Screen.height/9.638555f);
			buyPRect[1]=new Rect (Screen.width/2.162162f,
			                      Screen.height/1.6710182f,
			                      Screen.width/9.375f,
			                      Screen.height/9.638555f);
			buyPRect[2]=new Rect (Screen.width/2.162162f,
			                      Screen.height/1.1510792f,
			                      Screen.width/9.375f,
			                      Screen.height/9.638555f);
			
			
			
			
			buySNRect[0]=new Rect (Screen.width/1.4953271f,
			                       Screen.height/3.047619f,
			                       Screen.width/13.043478f,
			                       Screen.height/10.526316f);
			buySNRect[1]=new Rect (Screen.width/1.4953271f,
			                       Screen.height/1.6710182f,
			                       Screen.width/13.043478f,
			                       Screen.height/10.526316f);
			buySNRect[2]=new Rect (Screen.width/1.4953271f,
			                       Screen.height/1.1510792f,
			                       Screen.width/13.043478f,
			                       Screen.height/10.526316f);
			
			
			
			
			pricePRect[0]=new Rect (Screen.width/2.3880596f,
			                        Screen.height/2.909091f,
			                        Screen.width/9.6f,
			                        Screen.height/16);
			pricePRect[1]=new Rect (Screen.width/2.3880596f,
			                        Screen.height/1.6284987f,
			                        Screen.width/9.6f,
			                        Screen.height/16);
			pricePRect[2]=new Rect (Screen.width/2.3880596f,
			                        Screen.height/1.1307421f,
			                        Screen.width/9.6f,
			                        Screen.height/16);
			
			priceSNRect[0]=new Rect (Screen.width/1.6f,
			                         Screen.height/2.909091f,
			                         Screen.width/9.6f,
			                         Screen.height/16);
			priceSNRect[1]=new Rect (Screen.width/1.6f,
			                         Screen.height/1.6284987f,
			                         Screen.width/9.6f,
			                         Screen.height/16);
			priceSNRect[2]=new Rect (Screen.width/1.6f,
			                         Screen.height/1.1307421f,
			                         Screen.width/9.6f,
			                         Screen.height/16);
			
			
			// Same balance-label height rule as the second tier.
			moneyPTextRect.y=moneySNTextRect.y=Screen.height/32f;
			
		}else{ 
			
			// Fallback for every screen below 800x480, with the smallest fonts: fonts[0] for text
			// and fonts[2] for the diamond styles.
			textStyle.font=fonts[0];
			priceStyle.font=fonts[0];
			moneyPStyle.font=fonts[0];
			moneySNStyle.font=fonts[0];
			diamondStyle.font=fonts[2];
			diamondStyleInput.font=fonts[2];
			
			closeRect=new Rect (Screen.width/1.4545455f,
			                    Screen.height/10.666667f,
			                    Screen.width/13.714286f,
			                    Screen.height/11.428572f);
			
			
			//pogas
			pogaLeftRect=new Rect (Screen.width/240,
			                       Screen.height/3.2f,
			                       Screen.width/5.2863436f,
			                       Screen.height/2.5641026f);
			pogaRightRect=new Rect (Screen.width/1.2396694f,
			                        Screen.height/3.2f,
			                        Screen.width/5.2863436f,
			                        Screen.height/2.5641026f);
			//zime
			signRect=new Rect (Screen.width/2.9925187f,
			                   Screen.height/320,
			                   Screen.width/3.0150754f,
			                   Screen.height/5.4054055f);
			
			//money
			moneyPRect=new Rect (Screen.width/240,
			                     Screen.height/160,
			                     Screen.width/3.883495f,
			                     Screen.height/9.195402f);
			moneySNRect=new Rect (Screen.width/1.3544018f,
			                      Screen.height/160,
			                      Screen.width/3.7037036f,
			                      Screen.height/6.557377f);
			
			moneyPTextRect=new Rect (Screen.width/13.714286f,
			                         Screen.height/53.333332f,
			                         Screen.width/5.3333335f,
			                         Screen.height/16);
			moneySNTextRect=new Rect (Screen.width/1.3544018f,
			                          Screen.height/53.333332f,
			                          Screen.width/6,
			                          Screen.height/16);
			
			
			
			itemTextureRect[0]=new Rect (Screen.width/4f,
			                             Screen.height/5.12f,
			                             Screen.width/7.3846154f,
			                             Screen.height/4.923077f);
			itemTextureRect[1]=new Rect (Screen.width/4f,
			                             Screen.height/2.147651f,
			                             Screen.width/7.3846154f,
			                             Screen.height/4.923077f);
			itemTextureRect[2]=new Rect (Screen.width/4f,
			                             Screen.height/1.3530655f,
			                             Screen.width/7.3846154f,
			                             Screen.height/4.923077f);
			
			
			itemTextRect[0]=new Rect (Screen.width/2.4f,
			                          Screen.height/5.12f,
			                          Screen.width/2.909091f,
			                          Screen.height/8);
			itemTextRect[1]=new Rect (Screen.width/2.4f,
			                          Screen.height/2.1548822f,
			                          Screen.width/2.909091f,
			                          Screen.height/8);
			itemTextRect[2]=new Rect (Screen.width/2.4f,
			                          Screen.height/1.3646055f,
			                          Screen.width/2.909091f,
			                          Screen.height/8);
			
			
			
			itemCountRect[0]=new Rect (Screen.width/3f,
			                           Screen.height/2.7826087f,
			                           Screen.width/10,
			                           Screen.height/12.8f);
			itemCountRect[1]=new Rect (Screen.width/3f,
			                           Screen.height/1.5880893f,
			                           Screen.width/10,
			                           Screen.height/12.8f);
			itemCountRect[2]=new Rect (Screen.width/3f,
			                           Screen.height/1.1111112f,
			                           Screen.width/10,
			                           Screen.height/12.8f);
			
			
			
			
			
			
			buyPRect[0]=new Rect (Screen.width/2.0425532f,
			                      Screen.height/3.047619f,
			                      Screen.width/9.375f,
			                      Screen.height/9.638555f);
			buyPRect[1]=new Rect (Screen.width/2.0425532f,
			                      Screen.height/1.6710182f,
			                      Screen.width/9.375f,
			                      Screen.height/9.638555f);
			buyPRect[2]=new Rect (Screen.width/2.0425532f,
			                      Screen.height/1.1510792f,
			                      Screen.width/9.375f,
			                      Screen.height/9.638555f);
			
			
			
			
			buySNRect[0]=new Rect (Screen.width/1.4545455f,
			                       Screen.height/3.047619f,
			                       Screen.width/13.043478f,
			                       Screen.height/10.526316f);
			buySNRect[1]=new Rect (Screen.width/1.4545455f,
			                       Screen.height/1.6710182f,
			                       Screen.width/13.043478f,
			                       Screen.height/10.526316f);
			buySNRect[2]=new Rect (Screen.width/1.4545455f,
			                       Screen.height/1.1510792f,
			                       Screen.width/13.043478f,
			                       Screen.height/10.526316f);
			
			
			
			
			pricePRect[0]=new Rect (Screen.width/2.4f,
			                        Screen.height/2.909091f,
			                        Screen.width/9.6f,
			                        Screen.height/16);
			pricePRect[1]=new Rect (Screen.width/2.4f,
			                        Screen.height/1.6284987f,
			                        Screen.width/9.6f,
			                        Screen.height/16);
			pricePRect[2]=new Rect (Screen.width/2.4f,
			                        Screen.height/1.1307421f,
			                        Screen.width/9.6f,
			                        Screen.height/16);
			
			priceSNRect[0]=new Rect (Screen.width/1.5737705f,
			                         Screen.height/2.909091f,
			                         Screen.width/9.6f,
			                         Screen.height/16);
			priceSNRect[1]=new Rect (Screen.width/1.5737705f,
			                         Screen.height/1.6284987f,
			                         Screen.width/9.6f,
			                         Screen.height/16);
			priceSNRect[2]=new Rect (Screen.width/1.5737705f,
			                         Screen.height/1.1307421f,
			                         Screen.width/9.6f,
			                         Screen.height/16);
			
			
			
			// At 400 px height the balance labels sit at about y = 11.25.
			moneyPTextRect.y=moneySNTextRect.y=Screen.height/35.555557f;
			
		}
		
		
		
		// Stored so that Update runs this layout again only when the screen size changes.
		last_height=Screen.height;
		last_width=Screen.width;
		
		
		
	}
	
	
	
	
	/// <summary>
	/// Unity calls this with true when the application is paused and false when it resumes;
	/// lostFocus mirrors the flag.
	/// </summary>
	public  void OnApplicationPause (bool pause){
		if(pause){
			lostFocus=true;
		}else{
			lostFocus=false;
		}
	}
	
	
	
	
	
	/// <summary>
	/// Runs every frame while the shop is enabled. It animates the highlighted diamond button and
	/// the close button, turns chosen -1 into disabling the shop, relays out on size change, pages
	/// with the scroll wheel and picks up finished billing purchases.
	/// </summary>
	public  void Update (){
		
		// With sW at 1 and the page at nobide 3, the diamond button of row 1 (item 4) pulses; sW
		// at 2 pulses row 2 (item 5). Neither runs on the diamond screen, because chosen is
		// negative there. Each frame the rect grows by 20·dt in width and height and moves 10·dt
		// up-left, so it stays centred. Over one second it grows by about 20 px each way, then
		// shrinks back after the flip.
		if(worldSelection.sW==1 && nobide==3 && lostFocus==false && chosen>=0){

			buySNRect[1].x-=shakeDir*10*(Time.realtimeSinceStartup-shakeTime);
			buySNRect[1].y-=shakeDir*10*(Time.realtimeSinceStartup-shakeTime);
			buySNRect[1].width+=shakeDir*20*(Time.realtimeSinceStartup-shakeTime);
			buySNRect[1].height+=shakeDir*20*(Time.realtimeSinceStartup-shakeTime);


			// Advancing shakeTime keeps the next step proportional to one frame's time, not the
			// time since the shake began.
			shakeTime=Time.realtimeSinceStartup;
			
			// The direction flips once more than one second has passed since the last flip, so the
			// button alternates one second of growth with one second of shrinking.
			if(!(shakeLastTime+1>=Time.realtimeSinceStartup)){
				
				shakeDir*=-1;
				shakeLastTime=Time.realtimeSinceStartup;
			}
			
		}else if(worldSelection.sW==2 && nobide==3 && lostFocus==false && chosen>=0){

			buySNRect[2].x-=shakeDir*10*(Time.realtimeSinceStartup-shakeTime);
			buySNRect[2].y-=shakeDir*10*(Time.realtimeSinceStartup-shakeTime);
			buySNRect[2].width+=shakeDir*20*(Time.realtimeSinceStartup-shakeTime);
			buySNRect[2].height+=shakeDir*20*(Time.realtimeSinceStartup-shakeTime);


			shakeTime=Time.realtimeSinceStartup;
			
			if(!(shakeLastTime+1>=Time.realtimeSinceStartup)){
				
				shakeDir*=-1;
				shakeLastTime=Time.realtimeSinceStartup;
			}
			
		}
		
		// chosen -1 is the close signal from closethis. In scenes above 1 the pause component
		// takes over. The shop then disables itself, which runs OnDisable, and resets chosen so
		// the next opening starts on the item list.
		if(chosen==-1){
			if(Application.loadedLevel>1){
				((pause)GetComponent(typeof(pause))).enabled=true;
			}
			enabled=false;
			chosen=0;
		}
		// Relayout happens only when the size changes, which also clears any shake or close
		// animation in progress.
		if(last_height!=Screen.height || last_width!=Screen.width){
			
			change_resolution();
		}
		
		// Scrolling up pages back by 3 while nobide is above 0; scrolling down pages forward while
		// nobide+3 is below items.Length. With 7 items the pages are 0, 3 and 6.
		if(Input.GetAxis("Mouse ScrollWheel")!=0){
			if(Input.GetAxis("Mouse ScrollWheel")>0 && nobide>0) //uzreizi skrolle
				nobide-=3;
			else if(Input.GetAxis("Mouse ScrollWheel")<0 && nobide+3<items.Length) //uzreizi skrolle
				nobide+=3;
		}
		// The flag is cleared before the reload, so each signal from the listener reloads the
		// balance from the "money" pref only once.
		if(IABAndroidEventListener.bought==true){
			
			IABAndroidEventListener.bought=false;
			moneySN=PlayerPrefs.GetInt("money");
		}
		
		// Runs only after a close click has set animate. At 60 fps animate rises by about 0.33 per
		// frame, from 0.01 to past 2 in about six frames, then falls back. Every step grows
		// closeRect by 2·animate/5 and shifts it by animate/5 so it stays centred. When animate
		// reaches 0 or below, closethis restores the rect and changes the screen.
		if(animate>0){
			
			animate+=20*dir*(Time.realtimeSinceStartup-timeCount);
			
			closeRect.x-=animate/5;
			closeRect.y-=animate/5;
			closeRect.width+=2*animate/5;
			closeRect.height+=2*animate/5 ;
			timeCount=Time.realtimeSinceStartup;
			
			
			if(animate>2){
				dir=-1;
			}else if(animate<=0){
				dir=1;
				closethis();
			}
		}
	}
	
	
	/// <summary>
	/// Ends the close animation. It restores layout and shake state, then steps chosen back one
	/// screen: from the item list (0) to -1, which Update turns into disabling the shop, and from
	/// the diamond screen (-2) back to the item list.
	/// </summary>
	public  void  closethis (){
		shakeTime=Time.realtimeSinceStartup;
		shakeLastTime=Time.realtimeSinceStartup;
		shakeDir=1;
		change_resolution();
		closing=false;
		
		if(chosen==0){
			chosen=-1;
		}else{
			chosen=0;
		}
	}	
	
	
	/// <summary>
	/// Draws the background on every GUI event. Unless chosen is -1, it freezes game time and draws
	/// either the item list (chosen 0) or the diamond-pack screen (chosen -2), followed by the
	/// close button. Clicks are found by testing Event.current.mousePosition, which is in GUI
	/// coordinates, against the rects together with Input.GetButtonDown and GetButtonUp.
	/// </summary>
	public  void OnGUI (){
		
		GUI.DrawTexture(backgroundRect,background);
		
		if(chosen!=-1){
			
			
			GUIStyle blank = new GUIStyle ();
			Vector2 touchPos=new Vector2();
			
			if(Input.touchCount>0){
				touchPos=Input.GetTouch(0).position; 	
			}else {
				touchPos=Vector2.zero;
			}
			
			// Set on every GUI call while the shop is open, so the game stays frozen until
			// OnDisable sets a time scale again.
			Time.timeScale=0;
			
			// Each successful purchase builds a form with the item or pack, a currency flag and
			// the device id, and constructing the WWW object starts the POST.
			WWWForm newForm2;
			WWW receivedFromServer2;
			
			if(chosen==0){
				//			pirma logs
				
				GUI.DrawTexture(fonsRect, backgroundTexture, ScaleMode.ScaleToFit, true,0);
				
				
				// Row 0 is always filled, so nobide must be a valid index into items, priceP,
				// priceSN, itemText and owned.
				GUI.DrawTexture(itemTextureRect[0], items[nobide], ScaleMode.ScaleToFit, true,0);
				if(priceP[nobide] > 0){
					GUI.DrawTexture(buyPRect[0],buyPTexture,ScaleMode.ScaleToFit,true,0);
					GUI.Box(pricePRect[0],priceP[nobide].ToString(),priceStyle);
				}
				if(priceSN[nobide] > 0){
					GUI.DrawTexture(buySNRect[0],buySNTexture,ScaleMode.ScaleToFit,true,0);
					GUI.Box(priceSNRect[0],priceSN[nobide].ToString(),priceStyle);
					
				}
				GUI.Box(itemTextRect[0], itemText[nobide], textStyle);
				// Shows the count as, for example, "x3".
				GUI.Box(itemCountRect[0],"x"+owned[nobide].ToString(), textStyle);
				
				
				//otra poka leņķis
				if(nobide + 2 <= itemText.Length){
					// Row 1 is filled only when itemText has an entry at nobide+1 (nobide+2 <=
					// Length). With 7 entries and nobide 6, it shows "There is no item here"
					// instead.
					if(priceP[nobide+1] > 0){
						GUI.DrawTexture(buyPRect[1],buyPTexture,ScaleMode.ScaleToFit,true,0);
						GUI.Box(pricePRect[1],priceP[nobide+1].ToString(),priceStyle);
						
					}
					if(priceSN[nobide+1] > 0){
						GUI.DrawTexture(buySNRect[1],buySNTexture,ScaleMode.ScaleToFit,true,0);
						GUI.Box(priceSNRect[1],priceSN[nobide+1].ToString(),priceStyle);
						
					}
					GUI.DrawTexture(itemTextureRect[1], items[nobide+1], ScaleMode.ScaleToFit, true,0);
					GUI.Box(itemCountRect[1],"x"+owned[nobide+1].ToString(), textStyle);
					GUI.Box(itemTextRect[1], itemText[nobide+1], textStyle);
					
				}else {
					GUI.Box( itemTextRect[1],"There is no item here", textStyle);
				}			
				
				//tirā poka leņķis
				
				if(nobide + 3 <= itemText.Length){
					
					// Row 2 needs an entry at nobide+2 (nobide+3 <= Length); otherwise its
					// description box shows the placeholder text.
					if(priceP[nobide+2] > 0){
						GUI.DrawTexture(buyPRect[2],buyPTexture,ScaleMode.ScaleToFit,true,0);
						GUI.Box(pricePRect[2],priceP[nobide+2].ToString(),priceStyle);
						
					}
					if(priceSN[nobide+2] > 0){
						GUI.DrawTexture(buySNRect[2],buySNTexture,ScaleMode.ScaleToFit,true,0);
						GUI.Box(priceSNRect[2],priceSN[nobide+2].ToString(),priceStyle);
						
					}
					GUI.DrawTexture(itemTextureRect[2], items[nobide+2], ScaleMode.ScaleToFit, true,0);
					GUI.Box(itemTextRect[2], itemText[nobide+2], textStyle);
					GUI.Box(itemCountRect[2],"x"+owned[nobide+2].ToString(), textStyle);
					
				}else {
					GUI.Box( itemTextRect[2],"There is no item here", textStyle);
				}			
				
				//pogas
				if(pogaLeftRect.Contains(Event.current.mousePosition)&&Input.GetButtonDown("Fire1") && once==0){
					if(nobide >0){
						nobide-=3;	
						change_resolution();
						lastTime=Time.realtimeSinceStartup;
						once=1;
					}
					
				}else if(pogaRightRect.Contains(Event.current.mousePosition)&&Input.GetButtonDown("Fire1") && once==0 && items.Length>nobide+3){
					
					// Right arrow pages forward only while items exist beyond the three shown
					// (items.Length > nobide+3).
					nobide+=3;
					
					change_resolution();
					lastTime=Time.realtimeSinceStartup;
					once=1;
					
				}
				// Releasing Fire1 re-arms the arrow and counter clicks for the next press.
				if(Input.GetButtonUp("Fire1")){  //zem
					once=0;
				}
				
				//pogas- redzamiba
				if(nobide > 0)
					GUI.DrawTexture(pogaLeftRect, pogaLeftTexture, ScaleMode.ScaleToFit, true, 0);
				// The arrows are drawn under the same conditions that let them page, so a hidden
				// arrow never accepts a click.
				if(nobide + 3 < items.Length)
					GUI.DrawTexture(pogaRightRect, pogaRightTexture, ScaleMode.ScaleToFit, true, 0);
				
				
				//samazina izspejas troksnumu
				if(!(lastTime2+0.1f>=Time.realtimeSinceStartup)){
					
					// A buy click counts only when more than 0.1 s have passed since the last one,
					// and only on a button that is drawn (price above 0). The branches form one
					// else-if chain, so at most one purchase happens per GUI call.
					if(buyPRect[0].Contains(Event.current.mousePosition)&&Input.GetButtonDown("Fire1")&& priceP[nobide] > 0){
						// A purchase needs enough points and fewer than 99 owned. The else branch
						// runs when either check fails.
						if(moneyP >=priceP[nobide]&& owned[nobide]<99){
							owned[nobide]=owned[nobide]+1;
							
							
							// Both the "item_" and "tmp_item_" counters go up by one. OnEnable
							// reads back the "tmp_item_" one.
							PlayerPrefs.SetInt("item_"+itemNames[nobide],PlayerPrefs.GetInt("item_"+itemNames[nobide])+1);
							PlayerPrefs.SetInt("tmp_item_"+itemNames[nobide],PlayerPrefs.GetInt("tmp_item_"+itemNames[nobide])+1);
							moneyP-=priceP[nobide];
							
							// The new points total is saved at once, so it survives without
							// waiting for OnDisable.
							PlayerPrefs.SetInt("pointsTotal",moneyP);
							
							
							newForm2 = new WWWForm();
							newForm2.AddField("item","item_"+itemNames[nobide]);
							// A money field of 0 marks a purchase paid with points; the diamond
							// branches send 1.
							newForm2.AddField("money",0);
							newForm2.AddField("uid",SystemInfo.deviceUniqueIdentifier.ToString());
							
							receivedFromServer2 =  new WWW("http://game-backend.example/ezis/testData/setShopItems.php",newForm2);
						}else{
							// The shortage alert appears only when more than 0.3 s have passed
							// since the last buy click, so repeated taps do not stack alerts.
							if(!(lastTime2+0.3f>=Time.realtimeSinceStartup)){
								EtceteraAndroid.showAlert("Oops!!","Not enough points","OK");
							}
						}
						// Recorded on both success and failure, which restarts the 0.1 s and 0.3 s
						// windows.
						lastTime2=Time.realtimeSinceStartup;
					}else if(buySNRect[0].Contains(Event.current.mousePosition)&&Input.GetButtonDown("Fire1")&& priceSN[nobide] > 0){
						// Same steps as the points branch, but paid from moneySN and saved to the
						// "money" pref.
						if(moneySN >=priceSN[nobide]&& owned[nobide]<99){
							owned[nobide]=owned[nobide]+1;
							
							PlayerPrefs.SetInt("item_"+itemNames[nobide],PlayerPrefs.GetInt("item_"+itemNames[nobide])+1);
							PlayerPrefs.SetInt("tmp_item_"+itemNames[nobide],PlayerPrefs.GetInt("tmp_item_"+itemNames[nobide])+1);
							moneySN-=priceSN[nobide];
							PlayerPrefs.SetInt("money",moneySN);
							
							// Items 3 and 6 reach row 0 on pages 3 and 6 and are one-time buys. A
							// price of -1 hides their diamond button from now on, matching Start's
							// checks of priceSN[3] and priceSN[6].
							if(nobide==3 || nobide==6){
								priceSN[nobide]=-1;
							}
							
							
							
							newForm2 = new WWWForm();
							newForm2.AddField("item","item_"+itemNames[nobide]);
							newForm2.AddField("money",1);
							newForm2.AddField("uid",SystemInfo.deviceUniqueIdentifier.ToString());
							
							receivedFromServer2 =  new WWW("http://game-backend.example/ezis/testData/setShopItems.php",newForm2);
						}else{
							if(!(lastTime2+0.3f>=Time.realtimeSinceStartup)){
								EtceteraAndroid.showAlert("Oops!!","Not enough diamonds","OK");
							}
						}
						lastTime2=Time.realtimeSinceStartup;
					//second box
					}else if(nobide + 2 <= itemText.Length && buyPRect[1].Contains(Event.current.mousePosition) && Input.GetButtonDown("Fire1") && priceP[nobide+1] > 0){
						// Row 1 paid with points: the same steps as row 0 applied to item
						// nobide+1.
						if(moneyP >= priceP[nobide+1] && owned[nobide+1]<99){
							owned[nobide+1]=owned[nobide+1]+1;
							PlayerPrefs.SetInt("item_"+itemNames[nobide+1],PlayerPrefs.GetInt("item_"+itemNames[nobide+1])+1);							
							PlayerPrefs.SetInt("tmp_item_"+itemNames[nobide+1],PlayerPrefs.GetInt("tmp_item_"+itemNames[nobide+1])+1);
							moneyP-=priceP[nobide+1];
							
							PlayerPrefs.SetInt("pointsTotal",moneyP);
							
							newForm2 = new WWWForm();
							newForm2.AddField("item","item_"+itemNames[nobide+1]);
							newForm2.AddField("money",0);
							newForm2.AddField("uid",SystemInfo.deviceUniqueIdentifier.ToString());
							
							receivedFromServer2 =  new WWW("http://game-backend.example/ezis/testData/setShopItems.php",newForm2);
							
							
						}else{
							if(!(lastTime2+0.3f>=Time.realtimeSinceStartup)){
								EtceteraAndroid.showAlert("Oops!!","Not enough points","OK");
							}
						}
						
						lastTime2=Time.realtimeSinceStartup;
						
						
					}else if(nobide + 2 <= itemText.Length && buySNRect[1].Contains(Event.current.mousePosition) && Input.GetButtonDown("Fire1") && priceSN[nobide+1] > 0){
						if(moneySN >= priceSN[nobide+1] && owned[nobide+1]<99){
							// On page 3, row 1 is item 4, whose text reads "Unlock desert levels".
							// Buying it stores 53 under "level2" and sets desertBought, which
							// OnDisable checks before leaving a picked world. Outside scene 1 it
							// also asks whether to go to the first desert level.
							if(nobide==3){
								PlayerPrefs.SetInt("level2",53);
								worldSelection.desertBought=1;
								if(tut){
									tutorial.page=-1;	//jo nomaināsies uz 49!!!
								}
								if(Application.loadedLevel!=1){
									EtceteraAndroid.showAlert("Desert unlocked","You have unlcoked desert levels. Go to first desert level now?","Accept","Deny");
								}
								
								
							}
							owned[nobide+1]=owned[nobide+1]+1;
							PlayerPrefs.SetInt("item_"+itemNames[nobide+1],PlayerPrefs.GetInt("item_"+itemNames[nobide+1])+1);
							PlayerPrefs.SetInt("tmp_item_"+itemNames[nobide+1],PlayerPrefs.GetInt("tmp_item_"+itemNames[nobide+1])+1);
							moneySN-=priceSN[nobide+1];
							PlayerPrefs.SetInt("money",moneySN);
							
							// Item 4 is a one-time buy, so its diamond button is hidden after
							// purchase, as Start does for a stored "item_desertKey".
							if(nobide==3){
								priceSN[nobide+1]=-1;
							}
							
							
							newForm2 = new WWWForm();
							newForm2.AddField("item","item_"+itemNames[nobide+1]);
							newForm2.AddField("money",1);
							newForm2.AddField("uid",SystemInfo.deviceUniqueIdentifier.ToString());
							
							receivedFromServer2 =  new WWW("http://game-backend.example/ezis/testData/setShopItems.php",newForm2);
							
							
						}else{
							if(!(lastTime2+0.3f>=Time.realtimeSinceStartup)){
								EtceteraAndroid.showAlert("Oops!!","Not enough diamonds","OK");
							}
						}
						
						lastTime2=Time.realtimeSinceStartup;
						
						
					//third box
					}else if(nobide + 3 <= itemText.Length && buyPRect[2].Contains(Event.current.mousePosition) && Input.GetButtonDown("Fire1") && priceP[nobide+2] > 0){
						// Row 2 paid with points, for item nobide+2.
						if(moneyP >= priceP[nobide+2] && owned[nobide+2]<99){
							owned[nobide+2]=owned[nobide+2]+1;
							PlayerPrefs.SetInt("item_"+itemNames[nobide+2],PlayerPrefs.GetInt("item_"+itemNames[nobide+2])+1);						
							PlayerPrefs.SetInt("tmp_item_"+itemNames[nobide+2],PlayerPrefs.GetInt("tmp_item_"+itemNames[nobide+2])+1);
							moneyP-=priceP[nobide+2];
							
							PlayerPrefs.SetInt("pointsTotal",moneyP);
							
							newForm2 = new WWWForm();
							newForm2.AddField("item","item_"+itemNames[nobide+2]);
							newForm2.AddField("money",0);
							newForm2.AddField("uid",SystemInfo.deviceUniqueIdentifier.ToString());
							
							receivedFromServer2 =  new WWW("http://game-backend.example/ezis/testData/setShopItems.php",newForm2);
							
							
						}else{
							if(!(lastTime2+0.3f>=Time.realtimeSinceStartup)){
								EtceteraAndroid.showAlert("Oops!!","Not enough points","OK");
							}
						}
						
						lastTime2=Time.realtimeSinceStartup;
						
						
					}else if(nobide + 3 <= itemText.Length && buySNRect[2].Contains(Event.current.mousePosition) && Input.GetButtonDown("Fire1") && priceSN[nobide+2] > 0){
						if(moneySN >= priceSN[nobide+2] && owned[nobide+2]<99){
							// On page 3, row 2 is item 5, "Unlock winter levels". Buying it stores
							// 83 under "level3", sets winterBought and, outside scene 1, offers to
							// go to the first winter level.
							if(nobide==3){
								PlayerPrefs.SetInt("level3",83);
								worldSelection.winterBought=1;
								if(tut){
									tutorial.page=-1;	//jo nomaināsies uz 49!!!
								}
								if(Application.loadedLevel!=1){
									EtceteraAndroid.showAlert("Winter unlocked","You have unlcoked winter levels. Go to first winter level now?","Accept ","Deny");
								}
							}
							owned[nobide+2]=owned[nobide+2]+1;
							PlayerPrefs.SetInt("item_"+itemNames[nobide+2],PlayerPrefs.GetInt("item_"+itemNames[nobide+2])+1);
							
							PlayerPrefs.SetInt("tmp_item_"+itemNames[nobide+2],PlayerPrefs.GetInt("tmp_item_"+itemNames[nobide+2])+1);
							moneySN-=priceSN[nobide+2];
							PlayerPrefs.SetInt("money",moneySN);
							
							// Item 5 becomes a one-time buy here, matching Start's
							// "item_winterKey" check.
							if(nobide==3){
								priceSN[nobide+2]=-1;
							}
							
							
							newForm2 = new WWWForm();
							newForm2.AddField("item","item_"+itemNames[nobide+2]);
							newForm2.AddField("money",1);
							newForm2.AddField("uid",SystemInfo.deviceUniqueIdentifier.ToString());
							
							receivedFromServer2 =  new WWW("http://game-backend.example/ezis/testData/setShopItems.php",newForm2);
							
							
						}else{
							if(!(lastTime2+0.3f>=Time.realtimeSinceStartup)){
								EtceteraAndroid.showAlert("Oops!!","Not enough diamonds","OK");
							}
						}
						
						lastTime2=Time.realtimeSinceStartup;
					}
				}
				
				//money
				GUI.DrawTexture(moneyPRect,moneyPTexture,ScaleMode.ScaleToFit,true,0);
				
				// Both balances are redrawn on every GUI event, so a purchase shows up in the same
				// frame it happens.
				GUI.Box(moneyPTextRect,moneyP.ToString(),moneyPStyle);
				
				
				GUI.DrawTexture(moneySNRect,moneySNTexture,ScaleMode.ScaleToFit,true,0);
				
				GUI.Box(moneySNTextRect,moneySN.ToString(),moneySNStyle);
				
				//zime
				GUI.DrawTexture(signRect,signTexture,ScaleMode.ScaleToFit,true,0);
				
				
				
				GUI.Box(buyDiamondsRect,string.Empty,blank);
				
				
				// Tapping the diamond counter opens the pack screen (chosen -2). closeRect.y is
				// zeroed to move the close button to the top edge, and change_resolution puts it
				// back when that screen closes.
				if (moneySNRect.Contains(Event.current.mousePosition) && Input.GetButtonDown("Fire1") && once==0) {
					if(tut){
						tutorial.page=-1;	//jo nomaināsies uz 49!!!
					}
					chosen=-2;
					closeRect.y=0; //jo nevajag tam no shopa pāriet!
				}
			}else if(chosen==-2){
				
				// Diamond-pack screen: four pack images and a label, with purchases started on
				// release of Fire1.
				GUI.DrawTexture(buyDiamondsBGRect,buyDiamondBGTexture,ScaleMode.ScaleToFit,true,0);
				
				GUI.DrawTexture(diamond100Rect,diamond100Texture);
				GUI.DrawTexture(diamond200Rect,diamond200Texture);
				GUI.DrawTexture(diamond500Rect,diamond500Texture);
				GUI.DrawTexture(diamond1000Rect,diamond1000Texture);
				
				// The label names the pack under the pointer. Over no pack, it reports whether
				// IABAndroidEventListener saw store support.
				if(diamond100Rect.Contains(Event.current.mousePosition)){
					
					GUI.Label(diamondText, "Buy 50 diamonds",textStyle);
				}else if(diamond200Rect.Contains(Event.current.mousePosition)){
					
					GUI.Label(diamondText, "Buy 125 diamonds",textStyle);
				}else if(diamond500Rect.Contains(Event.current.mousePosition)){
					
					GUI.Label(diamondText, "Buy 250 diamonds",textStyle);
				}else if(diamond1000Rect.Contains(Event.current.mousePosition)){
					
					GUI.Label(diamondText, "Buy 500 diamonds",textStyle);
				}else if(IABAndroidEventListener.IABsupported==false){
					GUI.Label(diamondText, "Google Play Store is not supported",textStyle);
				}
				else {
					GUI.Label(diamondText, "Google Play Store is supported",textStyle);
				}
				
				// A press re-arms the release handler below for this click.
				if (Input.GetButtonDown("Fire1")) {
					once = 0;
				}
				
				// A purchase starts only on release, during the Repaint event, so it runs once per
				// frame even though OnGUI is called several times. It also needs store support.
				// The pack is chosen by where Fire1 was released; a release outside all four packs
				// starts nothing.
				if (Input.GetButtonUp("Fire1")&&once==0 && Event.current.type==EventType.Repaint 
				    && IABAndroidEventListener.IABsupported==true) { 
					
					
					once=1;
					if(diamond100Rect.Contains(Event.current.mousePosition)){
						
						
						newForm2 = new WWWForm();
						newForm2.AddField("diamonds","test2diamonds50");
						newForm2.AddField("uid",SystemInfo.deviceUniqueIdentifier.ToString());
						receivedFromServer2 =  new WWW("http://game-backend.example/ezis/testData/setDiamondShop.php",newForm2);
						// Starts the store purchase with the same product id that was posted. The
						// diamond balance changes later, when Update sees
						// IABAndroidEventListener.bought.
						IABAndroid.purchaseProduct("test2diamonds50");
						
						
					}else if(diamond200Rect.Contains(Event.current.mousePosition)){
						
						newForm2 = new WWWForm();
						newForm2.AddField("diamonds","test2diamonds125");
						newForm2.AddField("uid",SystemInfo.deviceUniqueIdentifier.ToString());
						receivedFromServer2 =  new WWW("http://game-backend.example/ezis/testData/setDiamondShop.php",newForm2);
						IABAndroid.purchaseProduct("test2diamonds125");
						
						
					}else if(diamond500Rect.Contains(Event.current.mousePosition)){
						
						
						newForm2 = new WWWForm();
						newForm2.AddField("diamonds","test2diamonds250");
						newForm2.AddField("uid",SystemInfo.deviceUniqueIdentifier.ToString());
						receivedFromServer2 =  new WWW("http://game-backend.example/ezis/testData/setDiamondShop.php",newForm2);
						IABAndroid.purchaseProduct("test2diamonds250");
						
						
					}else if(diamond1000Rect.Contains(Event.current.mousePosition)){
						
						
						newForm2 = new WWWForm();
						newForm2.AddField("diamonds","test2diamonds500");
						newForm2.AddField("uid",SystemInfo.deviceUniqueIdentifier.ToString());
						receivedFromServer2 =  new WWW("http://game-backend.example/ezis/testData/setDiamondShop.php",newForm2);
						IABAndroid.purchaseProduct("test2diamonds500");
						
						
					}
					
					
					
				}
			}
			
			//uznirst
			GUI.DrawTexture(closeRect,close);
			
			// A click on the close button only starts the animation. The screen changes later,
			// when Update finishes it and calls closethis.
			if(closeRect.Contains(Event.current.mousePosition) && Input.GetButtonDown("Fire1") && once==0){
				
				dir=1;
				animate=0.01f;
				timeCount=Time.realtimeSinceStartup;
				
			}else if(Input.GetButtonUp("Fire1")){
				// On release without a close click, once is cleared so the next press is handled.
				once=0;
			}
			
		}
	}

}
