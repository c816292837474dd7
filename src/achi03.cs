/*
 * Grants the level's challenge when every balloon, swat and clown target is cleared in a won
 * level. Update latches the static done once startReg is 1 and all three score_system counters are
 * at or below zero. The grant then waits for end1 and endScreen.win. Start only checks whether the
 * "achi" entry at loadedLevel-2 is already "0", and it does not reset startReg or done.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using System.Text;

[Serializable]
public class achi03 : MonoBehaviour
{
    
    public string aString;
    public string[] achiID;
    public static int startReg;
    public static int done;
    
    public void Start()
    {
        achiStarter.achiTexture = 2;
        aString = PlayerPrefs.GetString("achi");
        achiID = aString.Split(","[0]);
        
        if(achiID[Application.loadedLevel-2] == "0")
        {
            enabled = false;
            endScreen.achiCompleted = true;
            achiStarter.achiTexture = 2;
        }
    }

    public void Update()
    {
        // done is static; endScreen.OnDestroy clears it when the level's scene unloads.
        if (startReg == 1 && score_system.baloonsleft <= 0 && score_system.swatleft <= 0 && score_system.clownsLeft <= 0)
        {
            done = 1;
        }
        // This class never sets done back to 0, so a clear earlier in the level still counts when
        // the level ends.
        if (score_system.end1 && (done == 1) && endScreen.win)
        {
            enabled = false;
            endScreen.achiCompleted = true;
            achiStarter.achiTexture = 2;
            achiID = PlayerPrefs.GetString("achi").Split(","[0]);
            achiID[Application.loadedLevel - 2] = "0";
            aString = achiID[0];
            // The same rebuild as the other checkers: levelCount-5 comma-joined entries, then a
            // form posted with achi 3.
            for (int x = 1; x < (Application.levelCount - 5); ++x)
            {
                aString = (aString + ("," + achiID[x]));
            }

            PlayerPrefs.SetString("achi", aString);
            WWWForm achiScript = new WWWForm();
            achiScript.AddField("lvl", Application.loadedLevelName);
            achiScript.AddField("achi", 3);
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
