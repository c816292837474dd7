/*
 * Sets the static season that raven reads to choose its bonus level. With no saved "item_raven"
 * (GetInt returns 0 for a missing key) or a ravenStatus of 1, season is -1 and the object is
 * destroyed.
 */
using UnityEngine;
[System.Serializable]
public class static_raven : MonoBehaviour
{
    [System.NonSerialized]
    public static int season;

    public void Start()
    {
        if (PlayerPrefs.GetInt("item_raven") < 1 || bonusLEvel.ravenStatus == 1)
        {
            season = -1;
            Object.Destroy(gameObject);
        }
        else
            if (Application.loadedLevel - 1 < 53)
                season = 0;
            else if (Application.loadedLevel - 1 >= 53 && Application.loadedLevel - 1 <= 82)
                season = 1;
            else if (Application.loadedLevel - 1 > 82)
                season = 2;
    }

    public void Update()
    {
    }
}
