/*
 * When a balloon enters a trigger named "endScreenBlack", it sets ezis_sounds.balonhit to 1,
 * spawns baloonpop at its pose, adds confetti if endScreen.win, plays "pop" and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class endBaloonCollision : MonoBehaviour
{
    public void Start()
    {
    }

    public GameObject baloonpop;
    public GameObject pop;
    public GameObject konfetti; 

    public void OnTriggerEnter(Collider other)
    {
        if (other.name == "endScreenBlack")
        {
            ezis_sounds.balonhit = 1;
            pop = Instantiate(baloonpop, transform.position, transform.rotation) as GameObject;
            if (endScreen.win) { Instantiate(konfetti, transform.position, transform.rotation); }
            pop.animation.Play("pop");
            pop.AddComponent("baloonpop");
            // Copies the balloon's scale so the popped object matches its size.
            pop.transform.localScale = transform.localScale;
            Destroy(this.gameObject);
        }
    }
}
