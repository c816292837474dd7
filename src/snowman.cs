/*
 * Makes a snowman part react to the first "ezis(Clone)" contact in the scene. The static done flag
 * is reset in Start and shared by every part, so only the first hit on a part named "Midsection"
 * or "Head" goes through. A hit plays snowAudio when sound is on and enables stars_enabler on the
 * player's "stars" child. It then sends hit pulses spaced by short waits and crossfades the
 * grandparent's animation.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class snowman : MonoBehaviour
{

    [System.NonSerialized]
    public static int done;
    public AudioSource snowAudio;

    public void Start()
    {
        done = 0;
    }

    public void Update()
    {
    }

    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.name == "ezis(Clone)" && done == 0)
        {
            if (optionMenu.sound == 1 && !snowAudio.isPlaying) snowAudio.Play();
            // This is set on any contact while done is 0, even on a part whose name matches
            // neither branch.
            stars_enabler.partChoice = 1;
            if (transform.name == "Midsection" && done == 0)
            {
                ((stars_enabler)other.transform.Find("stars").GetComponent(typeof(stars_enabler))).enabled = true;
                stars_enabler.partChoice = 1;
                // done is set before the first yield, so another contact during the waits is
                // turned away.
                done = 1;
                // Midsection sends three pulses with hit_tool 0 and never touches balooncount.
                ezis_collision.hit_tool = 0;
                baloon_collision.hit = 1;
                yield return new WaitForSeconds(0.05f);
                ezis_collision.hit_tool = 0;
                baloon_collision.hit = 1;
                yield return new WaitForSeconds(0.05f);
                ezis_collision.hit_tool = 0;
                baloon_collision.hit = 1;
                // The animation lives two levels up, on the parent's parent.
                transform.parent.parent.animation.CrossFade("middle");
                yield break;
            }
            else
                if (transform.name == "Head" && done == 0)
                {
                    ((stars_enabler)other.transform.Find("stars").GetComponent(typeof(stars_enabler))).enabled = true;
                    stars_enabler.partChoice = 1;
                    done = 1;
                    yield return new WaitForSeconds(0.05f);
                    // Head sends two pulses with hit_tool 1 and adds one to balooncount each time,
                    // the same pattern as a raven hit in flight.
                    ezis_collision.hit_tool = 1;
                    score_system.balooncount++;
                    baloon_collision.hit = 1;
                    yield return new WaitForSeconds(0.08f);
                    ezis_collision.hit_tool = 1;
                    score_system.balooncount++;
                    baloon_collision.hit = 1;
                    transform.parent.parent.animation.CrossFade("head");
                    yield break;
                }
        }
    }

}
