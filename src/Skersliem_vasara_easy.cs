/*
 * Ends the lane-switching bonus run as lost when "ezis(Clone)" enters this trigger. It works like
 * Skersliem, but restores Kustiba_ezim_bonuss_vasara.lastScore and disables that component. On
 * Fire1 it enables the loading component before calling LoadLevel.
 */
using UnityEngine;
[System.Serializable]
public class Skersliem_vasara_easy : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.GetButtonDown("Fire1") && bonusLimits.lost == 1)
        {
            ((loading) GameObject.Find("Camera").GetComponent(typeof(loading))).enabled = true;
            Application.LoadLevel(bonusLEvel.lvlID);
            bonusLimits.lost = 0;
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.name == "ezis(Clone)")
        {
            score_system.totalScore = Kustiba_ezim_bonuss_vasara.lastScore;
            GameObject.Find("ezis(Clone)").GetComponent<Kustiba_ezim_bonuss_vasara>().enabled = false;
            other.animation.Play("roll");
            trubuStumejs.forwardSpeed -= 100;
            other.animation.CrossFade("idle");
            Time.timeScale = 1;
            bonusLEvel.ravenStatus = 1;
            bonusLimits.lost = 1;
            TimeCounter.winTime = Time.time;
        }
    }
}
