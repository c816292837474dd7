/*
 * Watches the static bolbCount. While it is exactly three, Update sets the static clownhit and
 * switches the ezis object to a transparent material. On scene 24 with the tutorial on, it also
 * opens tutorial page 60 once. Start resets the count only when no "items_full" object exists, and
 * disables the component when no "Bolb" object is present.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Security.Cryptography;

[Serializable]
public class getBolb : MonoBehaviour
{
    public static int bolbCount;
    
    public RaycastHit hit = new RaycastHit();
    public Ray ray = new Ray();
    public Camera cam;
    public static bool clownhit;
    
    public Material transparentH;
    public GameObject ezis;
    public tutorial tut;
    public int once;
    
    /// <summary>
    /// Sets the two collision statics three times, 0.05 seconds apart, so the values are written
    /// again over several frames. It has to be run as a coroutine.
    /// </summary>
    public System.Collections.IEnumerator countPoints()
    {
        ezis_collision.hit_tool = 0;
        baloon_collision.hit = 1;
        yield return new WaitForSeconds(0.05f);
        ezis_collision.hit_tool = 0;
        baloon_collision.hit = 1;
        yield return new WaitForSeconds(0.05f);
        ezis_collision.hit_tool = 0;
        baloon_collision.hit = 1;
    }
    
    public void Start()
    {
        // When an "items_full" object exists, the count carries over instead of starting at 0.
        if (!GameObject.Find("items_full"))
        {
            bolbCount = 0;
        }
        clownhit = false;
        if (!GameObject.Find("Bolb"))
        {
            enabled = false;
        }
    }

    public void Update()
    {
        // This runs every frame while the count is exactly 3; a count above 3 stops these effects.
        if (bolbCount == 3)
        {
                // The tutorial page is set only once, and only while gumija_control2.inair is 0.
                if (PlayerPrefs.GetInt("tutON") == 1 && once == 0 && gumija_control2.inair == 0 && Application.loadedLevel == 24)
                {
                    once = 1;
                    tut.enabled = true;
                    tutorial.page = 60;
                }
                // This is Unity's object test, so an unassigned or destroyed ezis is skipped.
                if (ezis)
                {
                    ezis.renderer.material = transparentH;
                }
                clownhit = true;
        }
    }
}
