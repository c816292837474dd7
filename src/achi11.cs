/*
 * Grants the level's challenge for a won level in which the static lost flag stayed 0. Start
 * clears lost and disables the component if the "achi" entry at loadedLevel-2 is already "0";
 * other code sets lost. On the first frame with end1, the component either grants, writing "0" and
 * posting achi 11, or turns off.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using System.Text;

[Serializable]
public class achi11 : MonoBehaviour
{
    public string aString;
    public string[] achiID;
    /// <summary>
    /// This field is separate from achi01.diamondPick; this class only writes 0 to it when
    /// granting.
    /// </summary>
    public static int diamondPick;
    public static int lost;
    
    public void Start()
    {
        lost = 0;
        achiStarter.achiTexture = 10;
        aString = PlayerPrefs.GetString("achi");
        achiID = aString.Split(","[0]);
        
        if(achiID[Application.loadedLevel-2] == "0")
        {
            enabled = false;
            endScreen.achiCompleted = true;
            achiStarter.achiTexture = 10;
        }
    }

    public void Update()
    {
        if (score_system.end1 && (lost == 0) && endScreen.win)
        {
            diamondPick = 0;
            endScreen.achiCompleted = true;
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
            achiScript.AddField("achi", 11);
            achiScript.AddField("uid", SystemInfo.deviceUniqueIdentifier.ToString());
            WWW achiRequest = new WWW("http://achievements.example/ezis/testData/setAchiLVL.php", achiScript);
            enabled = false;
            // The texture index is set after the component is disabled, but both happen within
            // this same Update call.
            achiStarter.achiTexture = 10;
        }
        else if (score_system.end1)
        {
            enabled = false;
        }
    }
}
