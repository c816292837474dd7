/*
 * A pickup that pulses in size and, when the object named 'ezis(Clone)' enters its trigger, adds a
 * life, sets a pickup-sound flag and destroys itself.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class ezis_pickup : MonoBehaviour
{

    public int direction = 50;
    public int once;



    public virtual void OnTriggerEnter(Collider other)
    {

        if (other.name == "ezis(Clone)")
        {
            ezis_sounds.heavyPick = 1;

            GUI_elementi.lives++;

            Destroy(this.gameObject);
        }
    }



    /// <summary>
    /// One pulse cycle: shrink for 2 s, grow for 2 s, then clear once so Update starts the next
    /// cycle.
    /// </summary>
    public virtual IEnumerator changeDir()
    {
        direction = -50;
        yield return new WaitForSeconds(2);
        direction = 50;
        yield return new WaitForSeconds(2);
        once = 0;
      
    }

    public virtual void Update()
    {
        if(once == 0)
        {
            StartCoroutine(changeDir());
            once = 1;
        }
        transform.localScale = transform.localScale + new Vector3(Time.deltaTime * direction, Time.deltaTime * direction, Time.deltaTime * direction);
    }


}
