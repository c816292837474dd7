/*
 * Grants the level's challenge in a won level unless launchHit was ever seen equal to 2. Start
 * clears launchHit and fail. Other code raises launchHit, and Update latches fail when it equals
 * 2. If the "achi" entry is already "0", Start only flags the end screen. The component stays
 * enabled, so at end1 the grant path can run again, rewriting "0" and posting achi 7.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using System.Text;

[Serializable]
public class achi07 : MonoBehaviour
{
    
    public string aString;
    public string[] achiID;
    public static int launchHit;
    public static int fail;
    
    public void Start()
    {
        launchHit = 0;
        fail = 0;
        achiStarter.achiTexture = 6;
        aString = PlayerPrefs.GetString("achi");
        achiID = aString.Split(","[0]);
        
        if(achiID[Application.loadedLevel-2] == "0")
        {
            endScreen.achiCompleted = true;
            achiStarter.achiTexture = 6;
        }
    }

    public void Update()
    {
     
        // This is an equality test: fail is latched only on a frame that sees exactly 2, and only
        // Start clears it.
        if (launchHit == 2)
        {
            fail = 1;
        }
        if (score_system.end1 && (fail == 0) && endScreen.win)
        {
            endScreen.achiCompleted = true;
            achiStarter.achiTexture = 6;
            achiID = PlayerPrefs.GetString("achi").Split(","[0]);
            achiID[Application.loadedLevel - 2] = "0";
            aString = achiID[0];
            // The saved list keeps levelCount-5 entries.
            for (int x = 1; x < (Application.levelCount - 5); ++x)
            {
                aString = (aString + ("," + achiID[x]));
            }

            PlayerPrefs.SetString("achi", aString);
            WWWForm achiScript = new WWWForm();
            achiScript.AddField("lvl", Application.loadedLevelName);
            achiScript.AddField("achi", 7);
            achiScript.AddField("uid", SystemInfo.deviceUniqueIdentifier.ToString());
            WWW achiRequest = new WWW("http://achievements.example/ezis/testData/setAchiLVL.php", achiScript);
            enabled = false;
        }
        else if (score_system.end1)
        {
            enabled = false;
        }
    }
}
