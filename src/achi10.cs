/*
 * Grants the level's challenge when a won level ends with the static hit equal to 1. Other code
 * sets hit, and it is not reset here. Start only checks whether the "achi" entry at loadedLevel-2
 * is already "0"; if so, it disables the component and flags the end screen. The grant marks the
 * entry "0", re-saves the list and posts a form with achi 10.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using System.Text;

[Serializable]
public class achi10 : MonoBehaviour
{
    public string aString;
    public string[] achiID;
    public static int hit;
    
    public void Start()
    {
        achiStarter.achiTexture = 9;
        aString = PlayerPrefs.GetString("achi");
        achiID = aString.Split(","[0]);
        
        if(achiID[Application.loadedLevel-2] == "0")
        {
            enabled = false;
            endScreen.achiCompleted = true;
            achiStarter.achiTexture = 9;
        }
    }

    public void Update()
    {
        // hit must be exactly 1, so a value of 2 or more fails.
        if (score_system.end1 && (hit == 1) && endScreen.win)
        {
            endScreen.achiCompleted = true;
            achiStarter.achiTexture = 9;
            achiID = PlayerPrefs.GetString("achi").Split(","[0]);
            achiID[Application.loadedLevel - 2] = "0";
            aString = achiID[0];
            for (int x = 1; x < (Application.levelCount - 5); ++x)
            {
                // The saved list keeps levelCount-5 entries.
                aString = (aString + ("," + achiID[x]));
            }

            PlayerPrefs.SetString("achi", aString);
            WWWForm achiScript = new WWWForm();
            achiScript.AddField("lvl", Application.loadedLevelName);
            achiScript.AddField("achi", 10);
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
