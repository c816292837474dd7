/*
 * Grants the level's diamond challenge when the level ends. Start reads the comma-separated "achi"
 * and "diamonds" PlayerPrefs lists at index loadedLevel-2. Update waits for score_system.end1,
 * then writes "0" into the level's "achi" entry, saves the list and posts a form. The static
 * diamondPick is raised by other code during play, and done records a diamonds entry that was
 * already "0". The first frame with end1 turns the component off, whether or not the challenge was
 * granted.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using System.Text;

[Serializable]
public class achi01 : MonoBehaviour
{
    public string aString;
    public string[] achiID;
    public static int diamondPick;
    public int done;
    public string diamondsString;
    public string[] diamondID;
    
    public void Start()
    {
        achiStarter.achiTexture = 0;
        aString = PlayerPrefs.GetString("achi");
        achiID = aString.Split(","[0]);
        
        // Index 0 belongs to scene 2, so scene 5 reads the fourth entry. A "0" means the challenge
        // was already granted, so the end screen is told at once.
        if(achiID[Application.loadedLevel-2] == "0")
        {
            enabled = false;
            endScreen.achiCompleted = true;
            achiStarter.achiTexture = 0;
        }
        
        diamondsString = PlayerPrefs.GetString("diamonds");
        diamondID = diamondsString.Split(","[0]);
        diamondsString = "";
        
        if(diamondID[Application.loadedLevel-2] == "0")
        {
            done = 1;
        }
        
    }

    public void Update()
    {
        // Unlike the other checkers, this one does not check endScreen.win. diamondPick is static,
        // and this class sets it back to 0 only on a grant.
        if (diamondPick == 1 || done == 1)
        {
            if (score_system.end1)
            {
                diamondPick = 0;
                achiID = PlayerPrefs.GetString("achi").Split(","[0]);
                achiID[Application.loadedLevel - 2] = "0";
                aString = achiID[0];
                // The rebuilt list has levelCount-5 entries. With 30 scenes, x runs 1..24 and 25
                // entries are saved. The stored list needs at least that many entries, or the
                // indexing throws.
                for (int x = 1; x < (Application.levelCount - 5); ++x)
                {
                    aString = (aString + ("," + achiID[x]));
                }

                PlayerPrefs.SetString("achi", aString);
                WWWForm achiScript = new WWWForm();
                achiScript.AddField("lvl", Application.loadedLevelName);
                achiScript.AddField("achi", 1);
                achiScript.AddField("uid", SystemInfo.deviceUniqueIdentifier.ToString());
                // The request starts when the object is constructed, and its result is never read.
                WWW achiRequest = new WWW("http://achievements.example/ezis/testData/setAchiLVL.php", achiScript);
                enabled = false;
                endScreen.achiCompleted = true;
                achiStarter.achiTexture = 0;return;
            }
        }
        // If end1 is set here, neither flag was 1, so the diamondPick test alone makes this
        // condition true.
        if (score_system.end1 && (!(diamondPick == 1) || !(done == 0)))
        {
            enabled = false;
        }
    }
}
