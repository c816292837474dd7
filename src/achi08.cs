/*
 * Grants the level's challenge for a won level in which other code set the static done flag to 1.
 * Start clears done and disables the component if the "achi" entry at loadedLevel-2 is already
 * "0". The grant at end1 marks that entry "0", re-saves the comma-joined list and posts a form
 * with achi 8, the level name and the device identifier.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using System.Text;

[Serializable]
public class achi08 : MonoBehaviour
{
    public string aString;
    public string[] achiID;
    public static int done;
    
    public void Start()
    {
        done = 0;
        achiStarter.achiTexture = 7;
        aString = PlayerPrefs.GetString("achi");
        achiID = aString.Split(","[0]);
        
        if(achiID[Application.loadedLevel-2] == "0")
        {
            enabled = false;
            endScreen.achiCompleted = true;
            achiStarter.achiTexture = 7;
        }
    }

    public void Update()
    {
     
        // Any end that does not grant the challenge turns the checker off.
        if (score_system.end1 && (done == 1) && endScreen.win)
        {
            // Within the single end frame, the flags are set first, then PlayerPrefs is updated,
            // then the request is sent, and finally the component is disabled.
            endScreen.achiCompleted = true;
            achiStarter.achiTexture = 7;
            achiID = PlayerPrefs.GetString("achi").Split(","[0]);
            achiID[Application.loadedLevel - 2] = "0";
            aString = achiID[0];
            for (int x = 1; x < (Application.levelCount - 5); ++x)
            {
                // Exactly levelCount-5 entries are joined, and any stored entries past that are
                // dropped.
                aString = (aString + ("," + achiID[x]));
            }

            PlayerPrefs.SetString("achi", aString);
            WWWForm achiScript = new WWWForm();
            achiScript.AddField("lvl", Application.loadedLevelName);
            achiScript.AddField("achi", 8);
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
