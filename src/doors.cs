/*
 * Runs a level-select ring of doors, indexed 0 to 11. The player drags sideways to turn the ring
 * one door at a time, and clicking the center door while its lock is hidden loads that door's
 * level. LateUpdate turns each frame's mouse movement into a step that changes centerID,
 * sceneNumber and the clip target normalTime. Update plays the 'switch' clip toward that target,
 * calling renderDoors each frame and fixsides once it rests. renderDoors maps sceneNumber and
 * centerID onto the five visible doors, unlocking them by progress from PlayerPrefs and the static
 * worldSelection purchase flags.
 */
using UnityEngine;

[System.Serializable]
public class doors : MonoBehaviour
{

    [System.NonSerialized]
    public static int sceneNumber = 1;
    /// <summary>
    /// Rotation state: 0 idle, 1 stepping forward (clip speed 1), 2 stepping back (clip speed -1).
    /// LateUpdate only accepts a new step while it is 0.
    /// </summary>
    public int move;
    /// <summary>
    /// Normalized time of the 'switch' clip the ring should rest at; each step moves it by 0.08333,
    /// about 1/12, one slot of the twelve-slot ring.
    /// </summary>
    public float normalTime;
    /// <summary>
    /// Horizontal mouse movement since the previous frame, computed in LateUpdate.
    /// </summary>
    public float inputsides;
    public Camera kamera;
    public Ray ray;
    /// <summary>
    /// Door transforms, each with a child named 'startmenu' whose Renderer and TextMesh show the
    /// level number; locks is indexed in parallel.
    /// </summary>
    public Transform[] mm;
    public Transform[] locks;
    /// <summary>
    /// Index into mm of the center door; leftID/rightID hold its neighbours and left2/right2 the
    /// doors two away, all kept within 0 to 11 by renderDoors.
    /// </summary>
    public int centerID;
    public int leftID;
    public int rightID;
    public int right2;
    public int left2;
    public RaycastHit hit;
    /// <summary>
    /// Highest unlocked level for the range sceneNumber is in, copied from season0, season1 or
    /// season2.
    /// </summary>
    public int level1;
    /// <summary>
    /// Progress values read from the 'level1', 'level2' and 'level3' prefs.
    /// </summary>
    public int season0;
    public int season1;
    public int season2;
    public Rect backRect;

    public Texture2D[] buttons;
    public int tempinp;

   

    public float lastClickPos;
    public float clickPos;
    public worldSelection world_selection;
    /// <summary>
    /// 1 while a press that began on a 'durvis' object is held; steps only happen while it is 1.
    /// </summary>
    public int doorDrag;
    /// <summary>
    /// Which level range Update last announced (1, 2 or 3); 0 before the first.
    /// </summary>
    public int once;
  
    public int levelCount1;
    public int lastLevel;
    /// <summary>
    /// Label materials for the three level ranges, indexed 0 to 2.
    /// </summary>
    public Material[] fontMaterials;
    public optionMenu opcijas;
    public tutorial tut;

    public virtual void Start()

    {
		achiStarter.once2 = 0;
        // The menu runs at 1.5x speed; it is set back to 1 before a level loads.
        Time.timeScale = 1.5f;
        // Zero means no stored last level, so the pref is written as 1 and sceneNumber keeps its
        // current value.
        lastLevel = PlayerPrefs.GetInt("lastLevel");
        if(lastLevel!=0)
        {
            sceneNumber = lastLevel;
        }
        else
        {
            PlayerPrefs.SetInt("lastLevel",1);
        }
       

		clickPos = 0;
		lastClickPos = 0;
		loading.picture = 0;
		score_system.totalScore = 0;
        // Freeze the clip; the scripts drive it by setting speed and normalizedTime by hand.
        animation["switch"].speed = 0f;
        move = 0;
        doorDrag=0;
       
       
        renderDoors();
        season0 = PlayerPrefs.GetInt("level1");

        // On first run level 1 counts as unlocked and is saved.
        if (season0 == 0)
        {
            PlayerPrefs.SetInt("level1", 1);
            season0 = 1;
        }

        if (lastLevel < 53)
            level1 = season0;
        else if (lastLevel >= 53 && lastLevel <= 83)
            level1 = season1;
        else if(lastLevel > 83)
            level1 = season1;
       
        // Redraw now that season0 is at least 1.
        renderDoors();



      
    }

    public virtual void OnEnable()
    {
        // Unity calls OnEnable before Start, so these values are already loaded when Start first
        // calls renderDoors. Rereading them here also picks up progress saved while the script was
        // disabled.
        season0 = PlayerPrefs.GetInt("level1");
        season1 = PlayerPrefs.GetInt("level2");
        season2 = PlayerPrefs.GetInt("level3");
        renderDoors();
    }

    /// <summary>
    /// Rebuilds the visible doors from sceneNumber, centerID and level1. It wraps both indices,
    /// resets every door to locked with no label, then unlocks and labels doors within progress.
    /// Next it applies the purchase overrides and sets label materials by range. Update calls it
    /// every frame while the ring turns.
    /// </summary>
    public virtual void renderDoors()
    {
        
        // Pick the progress value for the range sceneNumber is in: below 53 uses season0, 53 to 82
        // uses season1, 83 and above uses season2.
        if (sceneNumber < 53)
        {
            level1 = season0;   
        }
        else if(sceneNumber >= 53 && sceneNumber < 83)
        {
            level1 = season1;
        }
        else if (sceneNumber >= 83)
        {
            level1 = season2;
        }

        // Wrap sceneNumber after a step past either end. Stepping back from 1 gives 0, which
        // becomes levelCount - 5. At or above levelCount - 5 it returns to 1 when the center is
        // index 0; above it, with any other center, it becomes levelCount.
        if (sceneNumber <= 0)
            sceneNumber = Application.levelCount - 5;
        else if (sceneNumber >= Application.levelCount - 5 && centerID == 0)
            sceneNumber = 1;
        else if (sceneNumber > Application.levelCount - 5 && centerID != 0)
            sceneNumber = Application.levelCount;

        // Wrap centerID and derive its neighbours. A step forward from 11 gives 12, which resets
        // to 0 with left mm.Length - 1 and right 1; a step back from 0 gives -1, which becomes 11
        // with left 10 and right 0. Otherwise centerID 1, for example, gives left 0, right 2,
        // right2 3, and left2 -1 wrapped to 11.
        if (centerID == 0 || centerID > 11) {
            centerID = 0;
            leftID = mm.Length - 1;
            rightID = centerID + 1;
            left2 = mm.Length -2;
            right2 = centerID +2;
        } else if (centerID < 0 || centerID == 11) {
            leftID = 10;
            rightID = 0;
            centerID = 11;
            left2 = leftID - 1;
            right2 = 1;
        } else {
            leftID = centerID - 1;
            rightID = centerID + 1;
            left2 = centerID -2;
            right2 = centerID +2;
            if (left2 < 0)
                left2 = 11;
            if (right2 > 11)
                right2 = 0;

        }


        // Start from a fully locked, unlabelled ring; the checks below only unlock doors.
        for (int a = 0; a < mm.Length; a ++) {

            ((Renderer)mm[a].transform.Find ("startmenu").GetComponent (typeof(Renderer))).enabled = false;
            ((Renderer)locks [a].GetComponent (typeof(Renderer))).enabled = true;
        
        }


        // The center door opens when its level is within progress; numbers under 10 are
        // zero-padded, so 7 shows '07'.
        if( sceneNumber <=  level1) {
            ((Renderer)mm[centerID].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = true;
            if(sceneNumber < 10)
                ((TextMesh) mm[centerID].transform.Find("startmenu").GetComponent(typeof(TextMesh))).text = "0" + sceneNumber;
            else
                ((TextMesh) mm[centerID].transform.Find("startmenu").GetComponent(typeof(TextMesh))).text = "" + sceneNumber;
            ((Renderer)locks[centerID].GetComponent(typeof(Renderer))).enabled = false;
        }

        // The right door shows the next level, or '01' when the center holds levelCount, so the
        // numbers read as a loop. The padding test is < 9 because the label is sceneNumber + 1.
        if(sceneNumber + 1 <= level1 || sceneNumber == Application.levelCount) {
            ((Renderer)mm[rightID].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = true;
            if(sceneNumber < 9 && sceneNumber < Application.levelCount)
                ((TextMesh) mm[rightID].transform.Find("startmenu").GetComponent(typeof(TextMesh))).text = "0" + (sceneNumber + 1);
            else if( sceneNumber == Application.levelCount)
                ((TextMesh) mm[rightID].transform.Find("startmenu").GetComponent(typeof(TextMesh))).text = "01";
            else
                ((TextMesh) mm[rightID].transform.Find("startmenu").GetComponent(typeof(TextMesh))).text = "" + (sceneNumber  + 1);

            ((Renderer)locks [rightID].GetComponent (typeof(Renderer))).enabled = false;
        }
			// When the previous level is within progress, the left door shows it, padded for
			// sceneNumber 2 to 10 (5 gives '04'). At level 1 it shows levelCount only when
			// progress equals levelCount.
			if (sceneNumber - 1 <= level1)
        if (sceneNumber < 11 && sceneNumber > 1) {
           

            ((TextMesh) mm[leftID].transform.Find("startmenu").GetComponent(typeof(TextMesh))).text = "0" + (sceneNumber -1);
            ((Renderer)locks [leftID].GetComponent (typeof(Renderer))).enabled = false;
            ((Renderer)mm[leftID].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = true;
        } else if (sceneNumber != 1) {
          
            ((TextMesh) mm[leftID].transform.Find("startmenu").GetComponent(typeof(TextMesh))).text = "" + (sceneNumber -1);
            ((Renderer)locks [leftID].GetComponent (typeof(Renderer))).enabled = false;
            ((Renderer)mm[leftID].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = true;
        } else if(sceneNumber == 1 && Application.levelCount == level1)
        {
            if(Application.levelCount<10)
            ((TextMesh) mm[leftID].transform.Find("startmenu").GetComponent(typeof(TextMesh))).text = "0" + Application.levelCount;
            else
                ((TextMesh) mm[leftID].transform.Find("startmenu").GetComponent(typeof(TextMesh))).text = "" + Application.levelCount;

            ((Renderer)mm[leftID].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = true;
            ((Renderer)locks[leftID].GetComponent(typeof(Renderer))).enabled = false;
            
        }
        
        // The doors two steps away are only unlocked, never labelled. At sceneNumber 1 or 2, left2
        // opens only if levelCount - 4 is within progress.
        if (sceneNumber - 2 <= level1)
            if (sceneNumber - 2 <= 0 && Application.levelCount - 4 <= level1 || sceneNumber - 2 > 0) {
            ((Renderer)locks[left2].GetComponent(typeof(Renderer))).enabled = false;
            ((Renderer)mm[left2].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = true;

        }

            // right2 opens when sceneNumber + 2 is within progress.
            if (sceneNumber + 2 <= level1) {
            ((Renderer)locks[right2].GetComponent(typeof(Renderer))).enabled = false;
            ((Renderer)mm[right2].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = true;

            }
			

        // Purchase overrides. With winter not bought and sceneNumber at 84 or more, all five doors
        // are locked and forceBuy is set to 2, unless it is -1.
        if (worldSelection.winterBought == 0 && sceneNumber - 2 >= 82) {

            if (worldSelection.forceBuy != -1) {
                worldSelection.forceBuy = 2;
            }

            ((Renderer)locks[centerID].GetComponent(typeof(Renderer))).enabled = true;
            ((Renderer)mm[centerID].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = false;

            ((Renderer)locks[rightID].GetComponent(typeof(Renderer))).enabled = true;
            ((Renderer)mm[rightID].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = false;

            ((Renderer)locks[leftID].GetComponent(typeof(Renderer))).enabled = true;
            ((Renderer)mm[leftID].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = false;

            ((Renderer)locks[right2].GetComponent(typeof(Renderer))).enabled = true;
            ((Renderer)mm[right2].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = false;

            ((Renderer)locks[left2].GetComponent(typeof(Renderer))).enabled = true;
            ((Renderer)mm[left2].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = false;

        } else if (worldSelection.desertBought == 0 && sceneNumber >= 54 && sceneNumber <= 82) {

            // Same lockout for sceneNumber 54 to 82 while desert is not bought, with forceBuy set
            // to 1.
            if (worldSelection.forceBuy != -1) {
                worldSelection.forceBuy = 1;
            }

            ((Renderer)locks[centerID].GetComponent(typeof(Renderer))).enabled = true;
            ((Renderer)mm[centerID].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = false;

            ((Renderer)locks[rightID].GetComponent(typeof(Renderer))).enabled = true;
            ((Renderer)mm[rightID].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = false;

            ((Renderer)locks[leftID].GetComponent(typeof(Renderer))).enabled = true;
            ((Renderer)mm[leftID].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = false;

            ((Renderer)locks[right2].GetComponent(typeof(Renderer))).enabled = true;
            ((Renderer)mm[right2].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = false;

            ((Renderer)locks[left2].GetComponent(typeof(Renderer))).enabled = true;
            ((Renderer)mm[left2].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = false;

        } else if (worldSelection.desertBought == 1 && sceneNumber + 1 >= 54 && sceneNumber + 1 <= 82) {

            // Desert bought and sceneNumber 53 to 81. The center opens only when progress is past
            // it, and the left pair stays locked at 53 or when progress trails by more than one.
            // The right door follows the center, and right2 is always unlocked.
            if (level1> sceneNumber) {
                ((Renderer)locks[centerID].GetComponent(typeof(Renderer))).enabled = false;
                ((Renderer)mm[centerID].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = true;
            }

            if (sceneNumber != 53 && level1 + 1 >= sceneNumber) {
                print("enable left");
                ((Renderer)locks[leftID].GetComponent(typeof(Renderer))).enabled = false;
                ((Renderer)mm[leftID].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = true;

                ((Renderer)locks[left2].GetComponent(typeof(Renderer))).enabled = false;
                ((Renderer)mm[left2].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = true;
            } else {
                print("disable left");
                ((Renderer)locks[leftID].GetComponent(typeof(Renderer))).enabled = true;
                ((Renderer)mm[leftID].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = false;

                ((Renderer)locks[left2].GetComponent(typeof(Renderer))).enabled = true;
                ((Renderer)mm[left2].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = false;
            }

            if (level1 > sceneNumber) {

                ((Renderer)locks[rightID].GetComponent(typeof(Renderer))).enabled = false;
                ((Renderer)mm[rightID].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = true;
            } else {
               
                ((Renderer)locks[rightID].GetComponent(typeof(Renderer))).enabled = true;
                ((Renderer)mm[rightID].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = false;

            }


            ((Renderer)locks[right2].GetComponent(typeof(Renderer))).enabled = false;
            ((Renderer)mm[right2].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = true;


        } else if (worldSelection.winterBought == 1 && sceneNumber + 1 > 82) {
            // Winter bought and sceneNumber 82 or more. It follows the same pattern as the desert
            // block, with 83 as the number that keeps the left pair locked.
            if (sceneNumber != 83 && level1 + 1 >= sceneNumber) {
                print("enable winter left");
                ((Renderer)locks[left2].GetComponent(typeof(Renderer))).enabled = false;
                ((Renderer)mm[left2].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = true;

                ((Renderer)locks[leftID].GetComponent(typeof(Renderer))).enabled = false;
                ((Renderer)mm[leftID].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = true;
            } else {
                print("disable winter left");
                ((Renderer)locks[left2].GetComponent(typeof(Renderer))).enabled = true;
                ((Renderer)mm[left2].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = false;

                ((Renderer)locks[leftID].GetComponent(typeof(Renderer))).enabled = true;
                ((Renderer)mm[leftID].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = false;
            }

            if (level1> sceneNumber) {
                ((Renderer)locks[centerID].GetComponent(typeof(Renderer))).enabled = false;
                ((Renderer)mm[centerID].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = true;
            }


            if (level1 > sceneNumber) {

                ((Renderer)locks[rightID].GetComponent(typeof(Renderer))).enabled = false;
                ((Renderer)mm[rightID].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = true;
            } else {
               
                ((Renderer)locks[rightID].GetComponent(typeof(Renderer))).enabled = true;
                ((Renderer)mm[rightID].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = false;

            }


            ((Renderer)locks[right2].GetComponent(typeof(Renderer))).enabled = false;
            ((Renderer)mm[right2].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = true;
        }

        //color
        if (sceneNumber + 1 < 54) {
            // Label colour follows the next level's range: material 0 when sceneNumber + 1 is
            // below 54, material 1 up to sceneNumber 82, material 2 beyond. Only the three
            // labelled doors are recoloured.
            mm[leftID].transform.Find("startmenu").renderer.material = fontMaterials[0];
            mm[centerID].transform.Find("startmenu").renderer.material = fontMaterials[0];
            mm[rightID].transform.Find("startmenu").renderer.material = fontMaterials[0];
        } else if (sceneNumber + 1 >= 54 && sceneNumber <= 82) {
            mm[leftID].transform.Find("startmenu").renderer.material = fontMaterials[1];
            mm[centerID].transform.Find("startmenu").renderer.material = fontMaterials[1];
            mm[rightID].transform.Find("startmenu").renderer.material = fontMaterials[1];
        } else if (sceneNumber + 1 > 82) {
            mm[leftID].transform.Find("startmenu").renderer.material = fontMaterials[2];
            mm[centerID].transform.Find("startmenu").renderer.material = fontMaterials[2];
            mm[rightID].transform.Find("startmenu").renderer.material = fontMaterials[2];
        }


    }

    /// <summary>
    /// Hides the outer doors' labels; Update calls it every frame while the ring rests, so only the
    /// center and its neighbours show numbers then.
    /// </summary>
    public virtual void fixsides()
    {
        ((Renderer)mm[right2].transform.Find("startmenu").GetComponent(typeof(Renderer))).enabled = false;
        ((Renderer)mm [left2].transform.Find ("startmenu").GetComponent (typeof(Renderer))).enabled = false;

    }


    public virtual void Update()
    {

        // Each block runs only when sceneNumber enters its range, because once records the last
        // range: 1 for 53 to 82, 2 above 82, 3 for 1 to 52. It sets level_change.worldPick and
        // clears level_change.done.
        if(sceneNumber >=53 && sceneNumber <=82)
        if(once == 0 || once == 2 || once == 3)
        {
          
            level_change.worldPick = 2;
            level_change.done = 0;
           
        
            once = 1;
        }

        if(sceneNumber  > 82)
        if(once == 0 || once == 1 || once == 3)
        {
            GUI_elementi.season_ico = 1;
            level_change.worldPick = 1;
             level_change.done = 0;
          
            
            once = 2;
        }

        if(sceneNumber >=1 && sceneNumber < 53)
        if(once == 0 || once == 1 || once == 2)
        {
         
            GUI_elementi.season_ico = 0;
             level_change.worldPick = 0;
             once = 3;
             level_change.done = 0;
           

        }

        // Jump requests from worldSelection: 1 goes to level 53, 2 to 83, 0 to 1. Resetting
        // scrollWorld to -1 makes each request act once.
        if(worldSelection.scrollWorld == 1)
        {
            sceneNumber = 53;
            renderDoors();
            worldSelection.scrollWorld = -1;
        }
        else if(worldSelection.scrollWorld == 2)
        {
           
            sceneNumber = 83;
            renderDoors();
            worldSelection.scrollWorld = -1;
        }
        else if(worldSelection.scrollWorld == 0)
        {
            sceneNumber = 1;
            renderDoors();
            worldSelection.scrollWorld = -1;
        }

        ray = kamera.ScreenPointToRay(Input.mousePosition);

        
        if (doorDrag == 0)
        {

            // Only while idle: a press on a 'durvis' object starts a drag and clears forceBuy; a
            // press on the object named 'Center' loads its level if the lock is hidden.
            if (Input.GetButtonDown("Fire1") && move == 0 && Physics.Raycast(ray, out hit) && hit.transform.tag == "durvis")
            {
                doorDrag = 1;
                worldSelection.forceBuy = 0;
            }
            else
                if (Input.GetButtonDown("Fire1") && move == 0 && Physics.Raycast(ray, out hit) && hit.transform.name == "Center")
                {
                    if (!((Renderer)locks[centerID].GetComponent(typeof(Renderer))).enabled)
                    {
                        world_selection.enabled = false;
                        // Tell the loader the level's range; below 54, loading.season keeps the
                        // value it already had.
                        if (sceneNumber + 1 >= 54 && sceneNumber + 1 <= 83)
                            loading.season = 1;
                        else if (sceneNumber + 1 > 83)
                            loading.season = 2;

                        ((loading)(loading)kamera.GetComponent(typeof(loading))).enabled = true;
                        // Turn off this and the other menu scripts and restore normal time before
                        // the load; the scene index loaded is sceneNumber + 1.
                        this.enabled = false;
                        opcijas.enabled = false;
                        Time.timeScale = 1;
                        bonusLEvel.ravenStatus = 0;
                        tut.enabled = false;
                        Application.LoadLevel (sceneNumber + 1);
                    }
                }
        }
        else
            if (Input.GetButtonUp("Fire1"))
            {
                // Releasing the button ends the drag.
                doorDrag = 0;

            }


        // On press both positions are set equal, so the first frame's delta is zero; while held
        // only clickPos follows the mouse.
        if (Input.GetButtonDown("Fire1"))
        {
            clickPos = Input.mousePosition.x;
            lastClickPos = Input.mousePosition.x;
        }
        else
            if (Input.GetButton("Fire1"))
            {
                clickPos = Input.mousePosition.x;
            }


        if (Input.GetButtonUp("Fire1"))
        {
            // On release, restart the clip from the target time.
            animation["switch"].normalizedTime = normalTime;
            animation.CrossFade("switch");
        }

        // During a step, keep playing until the clip time passes normalTime in the step's
        // direction, redrawing each frame. Otherwise pin it to normalTime, stop it and return to
        // idle.
        if ((animation["switch"].normalizedTime <= normalTime && move == 1) || (animation["switch"].normalizedTime >= normalTime && move == 2))
        {
            animation.Play("switch");
            renderDoors();
        }
        else
        {
            animation["switch"].normalizedTime = normalTime;
            move = 0;
            animation["switch"].speed = 0f;
            animation.CrossFade("switch");
            fixsides();
            
        }
    }

    public virtual void LateUpdate()
    {
        // Mouse x movement this frame; lastClickPos then catches up, so each frame's delta stands
        // alone.
        inputsides = clickPos - lastClickPos;
        lastClickPos = clickPos;

        // A step needs movement above Screen.width / 96, using integer division (1920 pixels gives
        // 20), during a drag and while idle. Moving right steps back: the clip reverses, the
        // target drops by 1/12, and centerID and sceneNumber fall by one for renderDoors to wrap.
        if (inputsides > Screen.width / 96 && move == 0 && doorDrag == 1)
        {

            // The step sound plays only when sound is on and it is not already playing.
            if (optionMenu.sound == 1 && !audio.isPlaying)
                audio.Play();
            move = 2;
            animation["switch"].speed = -1f;
            normalTime = normalTime - 0.08333f;
            inputsides = 0;
            centerID = centerID - 1;
            sceneNumber = sceneNumber - 1;


        }
        else if (inputsides < -Screen.width / 96 && move == 0 && doorDrag == 1)
        {

            if (optionMenu.sound == 1 && !audio.isPlaying)
                audio.Play();
            // Moving left steps forward; from levelCount, sceneNumber wraps straight to 1.
            move = 1;
            animation["switch"].speed = 1f;
            normalTime = normalTime + 0.08333f;
            inputsides = 0;
            centerID = centerID + 1;
            if (sceneNumber == Application.levelCount)
                sceneNumber = 1;
            else
                sceneNumber = sceneNumber + 1;
        }
    }


}
