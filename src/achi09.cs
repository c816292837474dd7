/*
 * Grants the level's challenge when a won level ends with the static boxCount at or below zero.
 * Other code maintains boxCount and Start never touches it. Start only disables the component when
 * the "achi" entry at loadedLevel-2 is already "0". On the first frame with end1, the component
 * either grants and posts achi 9 or just turns off.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using System.Text;

[Serializable]
public class achi09 : MonoBehaviour
{
    
    public string aString;
    public string[] achiID;
    public static int boxCount;
    
    public void Start()
    {
        achiStarter.achiTexture = 8;
        aString = PlayerPrefs.GetString("achi");
        achiID = aString.Split(","[0]);
        
        if(achiID[Application.loadedLevel-2] == "0")
        {
            enabled = false;
            endScreen.achiCompleted = true;
            achiStarter.achiTexture = 8;
        }
    }

    public void Update()
    {
        // boxCount is a static int that starts at 0, and nothing here resets it. A level that
        // never sets it therefore passes this test.
        if (score_system.end1 && (boxCount <= 0) && endScreen.win)
        {
            endScreen.achiCompleted = true;
            achiStarter.achiTexture = 8;
            achiID = PlayerPrefs.GetString("achi").Split(","[0]);
            achiID[Application.loadedLevel - 2] = "0";
            aString = achiID[0];
            for (int x = 1; x < (Application.levelCount - 5); ++x)
            {
                // The saved list keeps levelCount-5 entries, and the stored list must hold at
                // least that many.
                aString = (aString + ("," + achiID[x]));
            }

            PlayerPrefs.SetString("achi", aString);
            WWWForm achiScript = new WWWForm();
            achiScript.AddField("lvl", Application.loadedLevelName);
            achiScript.AddField("achi", 9);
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
