/*
 * Runs a bonus level's countdown and its end screens. Update recomputes time each frame from
 * starTime, and when it reaches 0 starts end1. end1 marks the win, posts a completed report, pays
 * diamonds for the level's raven entry, shows the stars and raises stop flags. While win or
 * bonusLimits.lost is 1, OnGUI grows a win or lose image with a pulsing tap prompt, and Fire1
 * reloads bonusLEvel.lvlID on a win. A lost run posts a completed=0 report once.
 */
using System.Collections;
using UnityEngine;
[System.Serializable]
public class TimeCounter : MonoBehaviour
{
    public int time;
    public bool count;
    public GUIStyle small_style;
    public GUIStyle big_style;
    public Rect timeRect;
    public starsEffect zvaigznes;
    public int end;
    public int slideSound;
    public float starTime;
    public static int inair;
    public static string lvlName;
    public int money;
    public bool showCheatMessage;
    public int once;
    public static int win;
    public static float winTime;
    public float shakeTime;
    public int dir;
    public float speed;
    public Rect winRect;
    public Texture2D winTexture;
    public Texture2D losTexture;
    public Texture2D tapAnywhere;
    public GameObject hedgehog;

    public TimeCounter()
    {
        time = 30;
    }

    public virtual void Start()
    {
        win = bonusLimits.lost = 0;
        winRect = new Rect(0, 0, 0, 0);
        starsEffect.draw = 1;
        // The half second makes StopWatch start at (int)30.5 = 30. It reaches 0 once less than one
        // second is left, about 29.5 s after Start. Real time is used, so Time.timeScale does not
        // change it.
        starTime = Time.realtimeSinceStartup + 30.5f;
        speed = end = 0;
        dir = 1;
        time = 30;
        // Places the timer label about 40% across the screen.
        timeRect = new Rect(Screen.width/2.48f, 0, Screen.width, Screen.height);
        count = true;
        // Screens 480 pixels or taller draw the timer with big_style.
        if (Screen.height >= 480)
            small_style = big_style;
    }

    public virtual void StopWatch()
    {
        time = (int) (starTime - Time.realtimeSinceStartup);
        count = true;
    }

    public virtual IEnumerator end1()
    {
        hedgehog.animation.Stop();
        hedgehog.animation.CrossFade("idle");
        win = 1;
        winTime = Time.time;
        shakeTime = Time.time;
        // Any exception while building the form or starting the request is caught and ignored, so
        // the end sequence continues.
        try
        {
            var form = new WWWForm();
            form.AddField("lvl", lvlName);
            // bonusLVL is 0 for scene "bonus_vasara_vienkarsh", 1 for "bonuss_3dec" and 2 for any
            // other scene.
            form.AddField("bonusLVL",
                Application.loadedLevelName == "bonus_vasara_vienkarsh"
                    ? 0
                    : Application.loadedLevelName == "bonuss_3dec" ? 1 : 2);
            form.AddField("completed", 1);
            form.AddField("uid", SystemInfo.deviceUniqueIdentifier.ToString());
            var www = new WWW("http://game-server.example/ezis/testData/setBonusLVL.php", form);
        }
        catch (System.Exception)
        {
        }

        // "ravens" is a comma-separated list. While the entry at lvlID - 2 is not yet "0", three
        // diamonds are added to the saved "money"; the entry is then set to "0" and the first
        // 113 entries are written back with a trailing comma. The stored list must hold at least
        // 113 entries.
        if (bonusLEvel.lvlID - 2 >= 0)
        {
            var ravenString = PlayerPrefs.GetString("ravens");
            var ravenID = ravenString.Split(","[0]);
            if (ravenID[bonusLEvel.lvlID - 2] != "0")
                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 3);
            ravenID[bonusLEvel.lvlID - 2] = "0";
            ravenString = string.Empty;
            for (var i = 0; i < 113; i++)
                ravenString += ravenID[i] + ",";
            PlayerPrefs.SetString("ravens", ravenString);
        }
        achi06.finished = 1;
        Time.timeScale = 1.0f;
        end = 1;
        starsEffect.xdivision = 1.7f;
        starsEffect.ydivision = 50;
        starsEffect.draw = 0;
        // The stars show for one second; money is reread two seconds after end1 starts.
        zvaigznes.enabled = true;
        ezis_sounds.endGame = 1;
        GameTime.stop = 1;
        yield return new WaitForSeconds(1);
        zvaigznes.enabled = false;
        yield return new WaitForSeconds(1);
        money = PlayerPrefs.GetInt("money");
        bonusLEvel.ravenStatus = 1;
    }

    public virtual IEnumerator playSound()
    {
        // slideSound stays 1 for 0.5 s, so Update restarts the slide sound at most once per half
        // second while bonusLEvel_z.inair is 1.
        slideSound = 1;
        ezis_sounds.slide = 1;
        yield return new WaitForSeconds(0.5f);
        slideSound = 0;
    }

    public virtual void Update()
    {
        if (win == 1)
        {
            if (Input.GetButtonDown("Fire1"))
            {
                ((loading) GetComponent(typeof (loading))).enabled = true;
                Application.LoadLevel(bonusLEvel.lvlID);
            }
        }
        if (end == 0 && win != 1 && bonusLimits.lost != 1)
        {
            if (slideSound == 0 && bonusLEvel_z.inair == 1)
            {
                if (bonusLimits.lost > 0)
                {
                }
                else
                {
                    StartCoroutine(playSound());
                }
            }
            // end1 runs up to its first yield at once, so end is already 1 next frame and end1 is
            // not started again.
            if (time <= 0 && end == 0)
                StartCoroutine(end1());
            StopWatch();
        }
        else
        {
            // once limits the completed=0 report to a single request per lost run.
            if (bonusLimits.lost == 1 && once == 0)
            {
                once = 1;
                var form = new WWWForm();
                form.AddField("lvl", lvlName);
                form.AddField("bonusLVL",
                    Application.loadedLevelName == "bonus_vasara_vienkarsh"
                        ? 0
                        : Application.loadedLevelName == "bonuss_3dec" ? 1 : 2);
                form.AddField("completed", 0);
                form.AddField("uid", SystemInfo.deviceUniqueIdentifier.ToString());
                var www = new WWW("http://game-server.example/ezis/testData/setBonusLVL.php", form);
            }
        }
    }

    public virtual void OnApplicationPause(bool pause)
    {
        // Going to the background sets showCheatMessage; the next resume shows an Android toast
        // once and clears it.
        bool isPaused = true;
        if (pause == isPaused)
            showCheatMessage = true;
        else
        {
            if (showCheatMessage)
            {
                EtceteraAndroid.showToast("Stop cheating in bonus levels :)", false);
                showCheatMessage = false;
            }
        }
    }

    public virtual void OnGUI()
    {
        if (win == 1 || bonusLimits.lost == 1)
        {
            // For 0.25 s after winTime the image scale is elapsed × 3, then stays 0.75, centred.
            // At 0.1 s the scale is 0.3, so x = (W − 0.3W) / 2 = 0.35W.
            winRect = new Rect((Screen.width - Screen.width * (winTime + 0.25f <= Time.time ? 0.75f : (Time.time - winTime)*3))/2, (Screen.height - Screen.height * (winTime + 0.25f <= Time.time ? 0.75f : (Time.time - winTime)*3))/2, Screen.width * ((Time.time - winTime <= 0.25f ? (Time.time - winTime)*3 : 0.75f)), Screen.height * ((Time.time - winTime <= 0.25f ? (Time.time - winTime)*3 : 0.75f)));
            GUI.DrawTexture(winRect, win == 0 ? losTexture : winTexture);
            GUI.DrawTexture(new Rect(winRect.x - speed, Screen.height*3/4 - speed, winRect.width + speed*2, 100 + speed*2), tapAnywhere, ScaleMode.ScaleToFit, true);
            // speed changes by 50 per second in direction dir, and dir flips every 0.5 s after
            // shakeTime, so the prompt swells and shrinks by about 25 pixels per side.
            speed = speed + Time.deltaTime*50*dir;
            if (Time.time > shakeTime + 0.5f)
            {
                dir *= -1;
                shakeTime = Time.time;
            }
        }
        // With time at 15 the label reads "0:15"; at 7 it reads "0:07".
        if (time >= 60 && win != 1 && bonusLimits.lost != 1)
            GUI.Label(timeRect, "1:" + Mathf.Round(time - 60) + "0", small_style);
        else if (time > 0 && time > 9 && win != 1 && bonusLimits.lost != 1)
            GUI.Label(timeRect, "0:" + Mathf.Round(time), small_style);
        else if (time <= 9 && time > 0 && win != 1 && bonusLimits.lost != 1)
            GUI.Label(timeRect, "0:0" + Mathf.Round(time), small_style);
    }
}
