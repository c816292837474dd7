/*
 * While bonusLimits.lost is below 1, two contacts count. A "ground"-tagged collider sets
 * bonusLEvel_z.inair to 1 when it is at most 0. "varna(Clone)" sets lost to 1 and stores the time
 * in TimeCounter.winTime.
 */
using UnityEngine;
[System.Serializable]
public class bonus_collision : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (bonusLimits.lost < 1)
        {
            if (collision.collider.tag == "ground" && bonusLEvel_z.inair <= 0)
            {
                bonusLEvel_z.inair = 1;
            }
            if (collision.collider.name == "varna(Clone)")
            {
                // With lost at 1 every later collision is skipped, so winTime keeps the time of
                // the first hit.
                bonusLimits.lost = 1;
                TimeCounter.winTime = Time.time;
            }
        }
    }
}
