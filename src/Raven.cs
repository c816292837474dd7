/*
 * Places a raven whose presence and exit depend on saved state. It reads the comma-separated
 * PlayerPrefs string "ravens" and removes itself when the entry at index loadedLevel - 2 is "0".
 * Otherwise it idles and flaps now and then. Outside level 8 it takes off after a delay and is
 * destroyed ten seconds later. When "ezis(Clone)" hits it, it posts the level name and device id
 * to a stats form and sends score pulses if it was flying. It then hides, parks the "items" object
 * and loads one of three bonus levels.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class raven : MonoBehaviour
{
    public int fly;
    public int wing;
    public int direction;
    public loading loadScreen;
    public GUI_elementi gui_el;
    public highscore highScore;
    public GameObject feathers;
    public bool ziema;
    public bool tuksnesis;
    public AudioSource audioSource1;
    public Transform thisTransform;
    public string ravenString;
    [System.NonSerialized]
    public static string[] ravenID;
    public GameObject items;
    public float itemPosition;

    public IEnumerator Start()
    {
        thisTransform = transform;
        ravenString = PlayerPrefs.GetString("ravens");
        // Split(","[0]) splits on the ',' char, so for "1,0,1" the array is {"1","0","1"}. On
        // loaded level 3 the index is 1, which reads "0", so the raven is destroyed; the list must
        // hold at least loadedLevel - 1 entries.
        ravenID = ravenString.Split(","[0]);
        ravenString = string.Empty;
        if (ravenID[Application.loadedLevel - 2] == "0")
        {
            // Destroy takes effect at the end of the frame, so the rest of Start still runs up to
            // its first yield.
            Object.Destroy(gameObject);
            print("destroying1");
        }
        audioSource1 = (AudioSource)GetComponent(typeof(AudioSource));
        this.fly = 0;
        // The int overload of Random.Range excludes its upper bound, so direction is -1 or 0; with
        // 0 the raven flies straight and level in FixedUpdate.
        this.direction = UnityEngine.Random.Range(-1, 1);
        animation.CrossFade("idle");
        if (Application.loadedLevel != 8)
        {
            // Int range again: the raven sits for 8 to 14 whole seconds before flying.
            yield return new WaitForSeconds(UnityEngine.Random.Range(8, 15));
            this.fly = 1;
            yield return new WaitForSeconds(10);
            print("destroying2");
            Object.Destroy(gameObject);
        }
        yield break;
    }

    /// <summary>
    /// Update starts this whenever wing is 0, and setting wing to 1 at once keeps further frames
    /// from starting more copies. Each cycle waits 5 to 14 seconds, plays "wing" for 1.5 s and
    /// returns to idle. Clearing wing then lets the next Update begin a new cycle.
    /// </summary>
    public IEnumerator Wing()
    {
        if (optionMenu.sound == 1 && !audio.isPlaying) audio.Play();
        this.wing = 1;
        yield return new WaitForSeconds(UnityEngine.Random.Range(5, 15));
        animation.Stop();
        animation.CrossFade("wing");
        yield return new WaitForSeconds(1.5f);
        animation.CrossFade("idle");
        this.wing = 0;
        yield break;
    }

    public void Update()
    {
        if (this.wing == 0) StartCoroutine(Wing());
        if (this.fly == 1) animation.CrossFade("fly");
    }

    public void FixedUpdate()
    {
        if (this.fly == 1)
        {
            // Inside FixedUpdate, Time.deltaTime is the fixed step. At 0.02 s and direction -1,
            // this turns -20 degrees a second and sets the velocity to 14 forward and -6 up.
            rigidbody.MoveRotation(rigidbody.rotation * Quaternion.Euler(new Vector3(0, 20 * direction, 0) * Time.deltaTime));
            rigidbody.velocity = transform.forward * Time.deltaTime * 700 + transform.up * Time.deltaTime * 300 * direction;
        }
    }

    public IEnumerator OnCollisionEnter(Collision collision)
    {

        if (collision.collider.name == "Cube")
        {
            // A hit on a collider named "Cube" removes the raven after half a second; it falls
            // under no other branch.
            Object.Destroy(gameObject, 0.5f);
            print("destroying3");
        }
        else if (collision.collider.name == "ezis(Clone)")
        {
            // One hit only: a later touch during the waits starts no second trip.
            collider.enabled = false;
            WWWForm form = new WWWForm();
            form.AddField("lvl", Application.loadedLevelName);
            form.AddField("uid", SystemInfo.deviceUniqueIdentifier.ToString());
            WWW www = new WWW("http://stats.example/ezis/testData/setRaven.php", form);

            if (audioSource1 && optionMenu.sound == 1 && !audio.isPlaying) audio.Play();
            loading.season = -1;
            // Score pulses are sent only when the raven was hit in flight: two pulses 0.08 s
            // apart, each bumping balooncount once.
            if (fly == 1)
            {
                achi10.hit = 1;
                yield return new WaitForSeconds(0.05f);
                ezis_collision.hit_tool = 1;
                score_system.balooncount++;
                baloon_collision.hit = 1;
                yield return new WaitForSeconds(0.08f);
                ezis_collision.hit_tool = 1;
                score_system.balooncount++;
                baloon_collision.hit = 1;
            }
            transform.Find("Raven").renderer.enabled = false;
            Instantiate(feathers, new Vector3(transform.position.x, transform.position.y + 2.5f, transform.position.z), transform.rotation);
            gui_el.enabled = false;
            yield return new WaitForSeconds(1);
            bonusLEvel.lvlID = Application.loadedLevel;
            TimeCounter.lvlName = Application.loadedLevelName;
            loading.picture = 1;
            loadScreen.enabled = true;
            gui_el.enabled = false;
            highScore.enabled = false;
            // A former run renames the object to "items_full" and keeps it across loads, so that
            // name is the fallback. Each pass records its y before the shift, hides all children
            // and moves it a further 200 units down.
            items = GameObject.Find("items");
            if (items == null) { items = GameObject.Find("items_full"); }
            if (items)
            {
                itemPosition = items.transform.position.y;
                items.transform.name = "items_full";
                DontDestroyOnLoad(items);
                for (int i = 0; i < items.transform.childCount; i++) items.transform.GetChild(i).gameObject.active = false;
            }
            if (items)
            {
                items.transform.position = new Vector3(items.transform.position.x, items.transform.position.y - 200f, items.transform.position.z);
            }
            else
            {
                print("there are no items");
            }

            //destroy game objects
            Destroy(gameObject);
            print("destroying");
            // A season of -1 means static_raven found no raven item or a ravenStatus of 1. The
            // choice then falls to this raven's own ziema and tuksnesis flags, checked in that
            // order. Otherwise season 2 loads "bonusLevel_z", 1 loads "bonuss_3dec" and any other
            // value the third level.
            if (static_raven.season == -1)
                if (ziema)
                    Application.LoadLevel("bonusLevel_z");
                else if (tuksnesis)
                    Application.LoadLevel("bonuss_3dec");
                else
                    Application.LoadLevel("bonus_vasara_vienkarsh");
            else
            {
                if (static_raven.season == 2)
                    Application.LoadLevel("bonusLevel_z");
                else if (static_raven.season == 1)
                    Application.LoadLevel("bonuss_3dec");
                else
                    Application.LoadLevel("bonus_vasara_vienkarsh");
            }
        }
        else
        {
            // Any other contact stops the raven and sets direction to 1. If it is still flying,
            // FixedUpdate now turns it +20 degrees a second and adds upward speed.
            rigidbody.velocity = Vector3.zero;
            direction = 1;
            rigidbody.freezeRotation = true;
        }
    }
}
