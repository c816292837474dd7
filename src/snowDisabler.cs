/*
 * Each frame raises a time scale of exactly 1 to 1.5 and hides this renderer while
 * level_change.worldPick is 2.
 */
using UnityEngine;
[System.Serializable]
public class snowDisabler : MonoBehaviour
{
    public int state;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Time.timeScale == 1) Time.timeScale = 1.5f;
        if(level_change.worldPick==2) renderer.enabled = false;
    }


}
