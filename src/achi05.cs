/*
 * Grants the level's challenge for a won level in which the static fail flag stayed 0. Start
 * clears fail, then disables the component if the "achi" entry at loadedLevel-2 is already "0";
 * other code sets fail during play. On the first frame with end1, Update grants and posts achi 5
 * if fail is 0 and the level was won. Otherwise it just turns off.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using System.Text;

[Serializable]
public class achi05 : MonoBehaviour
{
    
    public string aString;
    public string[] achiID;
    public static int fail;
    
    public void Start()
    {
        // fail is cleared before the completed check, so it is reset whether or not the component
        // stays on.
        fail = 0;
        achiStarter.achiTexture = 4;
        aString = PlayerPrefs.GetString("achi");
        achiID = aString.Split(","[0]);
        
        if(achiID[Application.loadedLevel-2] == "0")
        {
            enabled = false;
            endScreen.achiCompleted = true;
            achiStarter.achiTexture = 4;
        }
    }

    public void Update()
    {
        if (score_system.end1 && (fail == 0) && endScreen.win)
        {
            enabled = false;
            endScreen.achiCompleted = true;
            achiStarter.achiTexture = 4;
            achiID = PlayerPrefs.GetString("achi").Split(","[0]);
            achiID[Application.loadedLevel - 2] = "0";
            aString = achiID[0];
            // Entries 0 through levelCount-6 are rejoined with commas, and anything past them is
            // dropped.
            for (int x = 1; x < (Application.levelCount - 5); ++x)
            {
                aString = (aString + ("," + achiID[x]));
            }

            PlayerPrefs.SetString("achi", aString);
            WWWForm achiScript = new WWWForm();
            achiScript.AddField("lvl", Application.loadedLevelName);
            achiScript.AddField("achi", 5);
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
