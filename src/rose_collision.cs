/*
 * Acts as a pickup that spins four child transforms in cilpas. The player's "collision_sphere" or
 * "ezis(Clone)" entering its trigger raises the static pickedRoses and sets
 * x2_colision.forceAudio. It then destroys the parent object. Start zeroes both static counters,
 * so each pickup that starts resets them for the scene.
 */
using UnityEngine;
[System.Serializable]
public class rose_collision : MonoBehaviour
{
    [System.NonSerialized]
    public static int rosecount;
    [System.NonSerialized]
    public static int pickedRoses;
    public Transform[] cilpas;
    public int offset;
    public tutorial tut;

    public virtual void Start()
    {

        rosecount = 0;
        pickedRoses = 0;
    }

    public virtual void Update()
    {
        this.offset = (int)(this.offset - Time.deltaTime * 15);
        // cilpas needs at least four entries; each turns -35 degrees a second about its own Z
        // axis.
        this.cilpas[0].Rotate(0, 0, -Time.deltaTime * 35, Space.Self);
        this.cilpas[1].Rotate(0, 0, -Time.deltaTime * 35, Space.Self);
        this.cilpas[2].Rotate(0, 0, -Time.deltaTime * 35, Space.Self);
        this.cilpas[3].Rotate(0, 0, -Time.deltaTime * 35, Space.Self);
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.name == "collision_sphere" || other.name == "ezis(Clone)")
        {
            // The tutorial branch runs only on level 5, with tut assigned and a saved page below
            // 37; it then jumps the tutorial to page 33.
            if (Application.loadedLevel == 5 && tut && PlayerPrefs.GetInt("page") < 37)
            {
                tut.enabled = true;
                tutorial.page = 33;
            }
            x2_colision.forceAudio = 1;
            rose_collision.pickedRoses += 1;
            // Destroying the parent removes the whole pickup, this trigger included.
            Object.Destroy(transform.parent.gameObject);
        }
    }
}
