/*
 * Grants the level's challenge when a won level ends with the static baloonHit still 0; other code
 * raises it on a hit. Start resets the counter and disables the component when the "achi" entry at
 * loadedLevel-2 is already "0". OnEnable clears once and endScreen.win each time the component is
 * switched on. On success the entry becomes "0", the list is re-saved and a form with achi 2 is
 * posted.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using System.Text;

[Serializable]
public class achi02 : MonoBehaviour
{
    
    public string aString;
    public string[] achiID;
    public static int baloonHit;
    public int once;
    
    public void Start()
    {
        baloonHit = 0;
        achiStarter.achiTexture = 1;
        aString = PlayerPrefs.GetString("achi");
        achiID = aString.Split(","[0]);
        
        if(achiID[Application.loadedLevel-2] == "0")
        {
            enabled = false;
            endScreen.achiCompleted = true;
            achiStarter.achiTexture = 1;
        }
    }
    
    /// <summary>
    /// OnEnable runs on every enable, and before Start on the first one. That means win has to be
    /// set again during this level.
    /// </summary>
    public void OnEnable()
    {
        once = 0;
        endScreen.win = false;
    }
    
    public void Update()
    {
        // once limits the grant to a single pass, even though enabled is also cleared.
        if (baloonHit == 0 && score_system.end1 && once == 0 && endScreen.win)
        {
            enabled = false;
            endScreen.achiCompleted = true;
            achiStarter.achiTexture = 1;
            once = 1;
            achiID = PlayerPrefs.GetString("achi").Split(","[0]);
            achiID[Application.loadedLevel - 2] = "0";
            aString = achiID[0];
            // Exactly levelCount-5 entries are saved, so any stored entries beyond that are
            // dropped.
            for (int x = 1; x < (Application.levelCount - 5); ++x)
            {
                aString = (aString + ("," + achiID[x]));
            }

            PlayerPrefs.SetString("achi", aString);
            WWWForm achiScript = new WWWForm();
            achiScript.AddField("lvl", Application.loadedLevelName);
            achiScript.AddField("achi", 2);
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
