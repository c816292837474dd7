/*
 * Ends the rotating-pipe bonus run as lost when the object named "ezis(Clone)" enters this
 * trigger. It restores RoteTrubu.lastScore, disables that object's RoteTrubu, plays its roll then
 * idle animation and sets the lost flags. While lost is 1, Fire1 reloads bonusLEvel.lvlID and
 * enables the Camera's loading component.
 */
using UnityEngine;
[System.Serializable]
public class Skersliem : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.GetButtonDown("Fire1") && bonusLimits.lost == 1)
        {
            Application.LoadLevel(bonusLEvel.lvlID);
            ((loading) GameObject.Find("Camera").GetComponent(typeof(loading))).enabled = true;
            bonusLimits.lost = 0;
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // if the bonus trubenjs hits a part of the fence, transform to a ball
        if (other.name == "ezis(Clone)")
        {
            score_system.totalScore = RoteTrubu.lastScore;
            GameObject.Find("ezis(Clone)").GetComponent<RoteTrubu>().enabled = false;
            other.animation.Play("roll");
            // trubuStumejs resets forwardSpeed to 100 at Start, so one hit brings the pipes to 0.
            trubuStumejs.forwardSpeed -= 100;
            other.animation.CrossFade("idle");
            Time.timeScale = 1;
            bonusLEvel.ravenStatus = 1;
            TimeCounter.winTime = Time.time;
            bonusLimits.lost = 1;
        }
    }
}
