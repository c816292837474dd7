/*
 * Grants the level's challenge when the static finished flag is 1 at the level end, without
 * checking endScreen.win. Start clears finished and disables the component if the "achi" entry at
 * loadedLevel-2 is already "0". Other code sets finished to 1. The grant writes "0" into that
 * entry, re-saves the list and posts achi 6.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using System.Text;

[Serializable]
public class achi06 : MonoBehaviour
{
    
    public string aString;
    public string[] achiID;
    public static int finished;
    
    public void Start()
    {
        finished = 0;
        achiStarter.achiTexture = 5;
        aString = PlayerPrefs.GetString("achi");
        achiID = aString.Split(","[0]);
        
        if(achiID[Application.loadedLevel-2] == "0")
        {
            enabled = false;
            endScreen.achiCompleted = true;
            achiStarter.achiTexture = 5;
        }
        
    }

    public void Update()
    {
     
        // Only the value 1 counts; any other value at end1 takes the branch that turns the
        // component off.
        if (score_system.end1 && finished == 1 )
        {
            enabled = false;
            endScreen.achiCompleted = true;
            achiStarter.achiTexture = 5;
            achiID = PlayerPrefs.GetString("achi").Split(","[0]);
            achiID[Application.loadedLevel - 2] = "0";
            aString = achiID[0];
            // The saved list length is levelCount-5, so 30 scenes give 25 entries.
            for (int x = 1; x < (Application.levelCount - 5); ++x)
            {
                aString = (aString + ("," + achiID[x]));
            }

            PlayerPrefs.SetString("achi", aString);
            WWWForm achiScript = new WWWForm();
            achiScript.AddField("lvl", Application.loadedLevelName);
            achiScript.AddField("achi", 6);
            achiScript.AddField("uid", SystemInfo.deviceUniqueIdentifier.ToString());
            WWW achiRequest = new WWW("http://achievements.example/ezis/testData/setAchiLVL.php", achiScript);
            enabled = false;
        }
        else if (score_system.end1 && finished != 1)
        {
            enabled = false;
        }
    }
}
