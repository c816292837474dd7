/*
 * Grants the level's challenge when a won level ends with the static yellowbaloons at or below
 * zero. Other code sets and lowers that counter, and Start leaves it alone. Start only checks
 * whether the "achi" entry at loadedLevel-2 is already "0". On success the entry becomes "0", the
 * list is re-saved and a form with achi 4 is posted. Either way, the first frame with end1
 * disables the component.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using System.Text;

[Serializable]
public class achi04 : MonoBehaviour
{
    
    public string aString;
    public string[] achiID;
    public static int yellowbaloons;
    
    public void Start()
    {
        achiStarter.achiTexture = 3;
        aString = PlayerPrefs.GetString("achi");
        achiID = aString.Split(","[0]);
        
        if(achiID[Application.loadedLevel-2] == "0")
        {
            enabled = false;
            endScreen.achiCompleted = true;
            achiStarter.achiTexture = 3;
        }
    }

    public void Update()
    {
        // Because the test is <= 0, a counter pushed below zero also passes.
        if (score_system.end1 && (yellowbaloons <= 0) && endScreen.win)
        {
            enabled = false;
            endScreen.achiCompleted = true;
            achiStarter.achiTexture = 3;
            achiID = PlayerPrefs.GetString("achi").Split(","[0]);
            achiID[Application.loadedLevel - 2] = "0";
            aString = achiID[0];
            // The saved list keeps levelCount-5 entries, and the stored list must hold at least
            // that many.
            for (int x = 1; x < (Application.levelCount - 5); ++x)
            {
                aString = (aString + ("," + achiID[x]));
            }

            PlayerPrefs.SetString("achi", aString);
            WWWForm achiScript = new WWWForm();
            achiScript.AddField("lvl", Application.loadedLevelName);
            achiScript.AddField("achi", 4);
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
