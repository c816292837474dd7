/*
 * Shows a short burst of six copies of one texture spreading from a shared screen point. reset
 * sets draw to 0, waits one second, then sets draw to 1 and resets ydivision to -100, xdivision to
 * 9 and textureChange to 0. While draw is 0, Update grows two offsets and rebuilds the six rects.
 * OnGUI draws them only while ydivision is above 0 and forcedisable is 0. The controls are static
 * and shared by every instance; while firstLaunch is 1, each end of a burst starts the next one.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class starsEffect : MonoBehaviour
{
    public Texture2D[] zvjozdockha;
    public Rect starsRect;
    public Rect starsRect2;
    public Rect starsRect3;
    public Rect starsRect4;
    public Rect starsRect5;
    public Rect starsRect6;
    public float yPos;
    public float xoffset;
    public float yoffset;
    [System.NonSerialized]
    public static int draw;
    [System.NonSerialized]
    public static float ydivision;
    [System.NonSerialized]
    public static float xdivision;
    [System.NonSerialized]
    public static int textureChange;
    public int drawFirst;
    [System.NonSerialized]
    public static int firstLaunch;
    [System.NonSerialized]
    public static int forcedisable;

    public virtual void Start()
    {
        starsEffect.forcedisable = 0;
        StartCoroutine(reset());
        this.xoffset = 0;
        this.yoffset = 0;
        // All six rects start equal: on a 1280x720 screen that is x 1109.3, y 144, width 160,
        // height 90.
        this.starsRect = new Rect(Screen.width - Screen.width / 7.5f, Screen.height / 5, Screen.width / 8, Screen.height / 8);
        this.starsRect2 = new Rect(Screen.width - Screen.width / 7.5f, Screen.height / 5, Screen.width / 8, Screen.height / 8);
        this.starsRect3 = new Rect(Screen.width - Screen.width / 7.5f, Screen.height / 5, Screen.width / 8, Screen.height / 8);
        this.starsRect4 = new Rect(Screen.width - Screen.width / 7.5f, Screen.height / 5, Screen.width / 8, Screen.height / 8);
        this.starsRect5 = new Rect(Screen.width - Screen.width / 7.5f, Screen.height / 5, Screen.width / 8, Screen.height / 8);
        this.starsRect6 = new Rect(Screen.width - Screen.width / 7.5f, Screen.height / 5, Screen.width / 8, Screen.height / 8);
    }

    public virtual void OnGUI()
    {
        // reset leaves ydivision at -100, so nothing is drawn until other code writes a positive
        // value.
        if (draw == 0 && !(ydivision <= 0) && forcedisable == 0)
        {
            // textureChange must be a valid index into zvjozdockha.
            GUI.DrawTexture(starsRect, zvjozdockha[textureChange]);
            GUI.DrawTexture(starsRect2, zvjozdockha[textureChange]);
            GUI.DrawTexture(starsRect3, zvjozdockha[textureChange]);
            GUI.DrawTexture(starsRect4, zvjozdockha[textureChange]);
            GUI.DrawTexture(starsRect5, zvjozdockha[textureChange]);
            GUI.DrawTexture(starsRect6, zvjozdockha[textureChange]);
        }
    }

    public virtual IEnumerator reset()
    {
        starsEffect.draw = 0;
        yield return new WaitForSeconds((float)1);
        starsEffect.draw = 1;
        xoffset = 0;
        yoffset = 0;
        starsEffect.ydivision = -100;
        starsEffect.xdivision = 9;
        starsEffect.textureChange = 0;
        yield break;
    }

    public virtual void OnEnable()
    {
        // Enabling forces normal time, overriding any other scale such as the 1.5 set by
        // snowDisabler.
        Time.timeScale = 1;

        this.xoffset = 0;
        this.yoffset = 0;
    }

    public virtual void Awake()
    {
        this.xoffset = 0;
        this.yoffset = 0;
    }

    public virtual void Update()
    {
        if (draw == 0)
        {
            // Both offsets grow 40 per second, so half a second in each is 20.
            xoffset = this.xoffset + Time.deltaTime * 40;
            yoffset = this.yoffset + Time.deltaTime * 40;
            // On 1280x720 with xdivision 9, the base x is 1280 - 142.2 = 1137.8. At xoffset 20,
            // rects 1 and 3 sit 20 left of it, rect 2 40 left, and 4 to 6 mirror them to the
            // right. Rects 2 and 5 move down by yoffset and 3 and 6 up. Left-side widths shrink
            // and right-side widths grow, for example from 106.7 to 104.2 for rect 1.
            this.starsRect = new Rect(Screen.width - Screen.width / xdivision - xoffset, Screen.height / ydivision + yoffset / 3, Screen.width / 12 - xoffset / 8, Screen.height / 12 + yoffset / 3);
            this.starsRect2 = new Rect(Screen.width - Screen.width / xdivision - xoffset * 2, Screen.height / ydivision + yoffset, Screen.width / 12 - xoffset / 3, Screen.height / 12 + yoffset / 3);
            this.starsRect3 = new Rect(Screen.width - Screen.width / xdivision - xoffset, Screen.height / ydivision - yoffset, Screen.width / 12 - xoffset / 8, Screen.height / 12 - yoffset / 3);
            this.starsRect4 = new Rect(Screen.width - Screen.width / xdivision + xoffset, Screen.height / ydivision + yoffset / 3, Screen.width / 12 + xoffset / 8, Screen.height / 12 + yoffset / 3);
            this.starsRect5 = new Rect(Screen.width - Screen.width / xdivision + xoffset * 2, Screen.height / ydivision + yoffset, Screen.width / 12 + xoffset / 3, Screen.height / 12 + yoffset / 3);
            this.starsRect6 = new Rect(Screen.width - Screen.width / xdivision + xoffset, Screen.height / ydivision - yoffset, Screen.width / 12 + xoffset / 8, Screen.height / 12 - yoffset / 3);
        }
        else
        {

            // reset sets draw to 0 at once, so only one restart is issued per burst.
            if (firstLaunch == 1) StartCoroutine(reset());
        }
    }
}
