/*
 * Persists across scene loads and drives the per-level challenge checkers, which are components on
 * the same object. On scene 1 it switches all eleven checkers off once. On the first playable
 * scene after that, it looks up the level's challenge number in levelStrings and puts the matching
 * text in achiString. It then shows an Android toast chosen from the stored "achi" entry and
 * enables the one matching checker. The checkers also write static fields here, such as
 * achiTexture.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using System.Text;

[Serializable]
public class achiStarter : MonoBehaviour
{
    
    /// <summary>
    /// Holds the text of the current level's challenge, taken from achiStrings.
    /// </summary>
    public static string achiString;
    public string[] achiStrings;
    /// <summary>
    /// Holds one challenge number per playable scene, indexed by loadedLevel-2; the numbers 1 to 11
    /// select a checker below.
    /// </summary>
    public int[] levelStrings;
    /// <summary>
    /// Each checker writes its own class number minus one here, so achi01 writes 0 and achi11
    /// writes 10.
    /// </summary>
    public static int achiTexture;
    public static int redBaloons;
    public static int yellowBaloons;
    public static int swatBaloons;
    public static int clownBaloons;
    public static int boxes;
    public static int mucas;
    public static int bales;
    public static int bottles;
    public static float flyTime;
    public static bool achiRdy;
    public static int once;
    public static int once2;

    public void Awake()
    {
        // This keeps the object and its checker components alive across scenes. As a result, each
        // checker's Start runs only on its first enable, and later enables reach it only through
        // OnEnable.
        DontDestroyOnLoad(this);

    }
    
    public void Start()
    {
        // once is static, and within this class it is cleared only here. Start runs once for the
        // persistent object.
        once = 0;
    }

    public void Update()
    {
        // once2 is static and is only ever set to 1 here, so the disabling runs on the first visit
        // to scene 1.
        if ((Application.loadedLevel == 1) && (once2 == 0))
        {
            once2 = 1;
            ((achi01)GetComponent(typeof(achi01))).enabled = false;
            ((achi02)GetComponent(typeof(achi02))).enabled = false;
            ((achi03)GetComponent(typeof(achi03))).enabled = false;
            ((achi04)GetComponent(typeof(achi04))).enabled = false;
            ((achi05)GetComponent(typeof(achi05))).enabled = false;
            ((achi06)GetComponent(typeof(achi06))).enabled = false;
            ((achi07)GetComponent(typeof(achi07))).enabled = false;
            ((achi08)GetComponent(typeof(achi08))).enabled = false;
            ((achi09)GetComponent(typeof(achi09))).enabled = false;
            ((achi10)GetComponent(typeof(achi10))).enabled = false;
            ((achi11)GetComponent(typeof(achi11))).enabled = false;
        }
        // Playable scenes run from 2 to levelCount-4. With 30 scenes that is 2..26, which gives
        // indices 0..24 into the 25-entry "achi" list the checkers save.
        if ((Application.loadedLevel > 1) && ((once == 0) && (Application.loadedLevel < (Application.levelCount - 3))))
        {
            once = 1;
            // levelStrings holds 1-based numbers. For example, scene 4 with levelStrings[2] = 3
            // takes its text from achiStrings[2] and enables achi03 below.
            achiString = achiStrings[levelStrings[Application.loadedLevel - 2] - 1];
            achiRdy = true;
            string achiAll = PlayerPrefs.GetString("achi");
            string[] achiList;
            achiList = achiAll.Split(","[0]);
            string achiTemp = achiList[Application.loadedLevel - 2];
            // "0" marks a granted challenge, which is the same value the checkers write.
            if ((achiTemp == "0"))
            {
                EtceteraAndroid.showToast("Achievement already completed", true);
                print("Achievement already completed");
            }
            else
            {
                EtceteraAndroid.showToast(("Achievement for 1000 extra points:\n" + achiString), false);
                print(("Achievement for 1000 extra points:\n" + achiString));
            }
            // A number outside 1..11 enables no checker, although achiString has already been set.
            if (levelStrings[Application.loadedLevel - 2] == 1)
            {
                ((achi01)GetComponent(typeof(achi01))).enabled = true;
            }
            else if (levelStrings[Application.loadedLevel - 2] == 2)
            {
                ((achi02)GetComponent(typeof(achi02))).enabled = true;
            }
            else if (levelStrings[Application.loadedLevel - 2] == 3)
            {
                ((achi03)GetComponent(typeof(achi03))).enabled = true;
            }
            else if (levelStrings[Application.loadedLevel - 2] == 4)
            {
                ((achi04)GetComponent(typeof(achi04))).enabled = true;
            }
            else if (levelStrings[Application.loadedLevel - 2] == 5)
            {
                ((achi05)GetComponent(typeof(achi05))).enabled = true;
            }
            else if (levelStrings[Application.loadedLevel - 2] == 6)
            {
                ((achi06)GetComponent(typeof(achi06))).enabled = true;
            }
            else if (levelStrings[Application.loadedLevel - 2] == 7)
            {
                ((achi07)GetComponent(typeof(achi07))).enabled = true;
            }
            else if (levelStrings[Application.loadedLevel - 2] == 8)
            {
                ((achi08)GetComponent(typeof(achi08))).enabled = true;
            }
            else if (levelStrings[Application.loadedLevel - 2] == 9)
            {
                ((achi09)GetComponent(typeof(achi09))).enabled = true;
            }
            else if (levelStrings[Application.loadedLevel - 2] == 10)
            {
                ((achi10)GetComponent(typeof(achi10))).enabled = true;
            }
            else if (levelStrings[Application.loadedLevel - 2] == 11)
            {
                ((achi11)GetComponent(typeof(achi11))).enabled = true;
            }
        }
    }

}
