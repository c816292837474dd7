/*
 * Turns the object tagged trubaTag about z from player input. Update chooses a state: right or
 * left on an arrow key press or while Fire1 is held with horizontal mouse movement. With Fire1
 * released and no key press, it snaps the object to a 60° step and clears the state. LateUpdate
 * then turns the object at rotationAmount degrees per second while the state is left or right.
 * Start stores the current score in lastScore for Skersliem to restore.
 */
using UnityEngine;
[System.Serializable]
public class RoteTrubu : MonoBehaviour
{
    // tag name of razo to rotate.
    public string trubaTag;
    public Transform target;
    public float timespeed;
    private Quaternion from;
    private Quaternion to;
    public float rotationAmount;
    public float inputsides;
    public float timespan;
    public Vector3 gyro;
    public float tiltsides;
    public float tiltupdown;
    public float lasttiltsides;
    public float lasttiltupdown;
    public int tilt;
    public Vector3 newVelocity;
    public int direction;
    private int _once;
    public static int lastScore;

    public float _endTime;
    /// <summary>
    /// _state is none, left or right; only LateUpdate acts on it.
    /// </summary>
    Rotee _state;
    public bool pogapiespiesta;

    public RoteTrubu()
    {
        trubaTag = "truba";
        timespeed = 0.1f;
        rotationAmount = 60.0f;
    }
    public virtual void Awake()
    {
        _state = Rotee.none;
    }

    public virtual void Start()
    {
        lastScore = score_system.totalScore;
        animation.wrapMode = WrapMode.Loop;
        animation["right"].wrapMode = WrapMode.ClampForever;
        animation["left"].wrapMode = WrapMode.ClampForever;
        animation.Play("forward");
    }

    public virtual void Update()
    {
        // Sets ezis_collision.startcolisions to 1 whenever it is found at 0.
        if (ezis_collision.startcolisions == 0)
            ezis_collision.startcolisions = 1;
        if (Input.GetButton("Fire1"))
            pogapiespiesta = true;
        else
            pogapiespiesta = false;
        inputsides = Input.GetAxis("Mouse X");
        // && binds tighter than ||, so this is a right key press, or Fire1 held while the mouse
        // moves right this frame.
        if (Input.GetKeyDown("right") || pogapiespiesta && inputsides > 0)
        {
            PaLabi();
        }
        else if (Input.GetKeyDown("left") || pogapiespiesta && inputsides < 0)
        {
            PaKreisi();
        }
        else if (!pogapiespiesta)
        {
            animation.CrossFade("forward");
            Parbaude();
            Nekur();
        }
    }

    public virtual void OnGUI()
    {
    }

    public virtual void FixedUpdate()
    {
        // direction 1 sets a left turn and 2 a right turn; both calls reset direction to 0.
        if (direction == 1)
            PaKreisi();
        else if (direction == 2)
            PaLabi();
    }

    public virtual System.Collections.IEnumerator settilting()
    {
        yield return new WaitForSeconds(0.2f);
        tilt = 0;
    }

    public virtual void LateUpdate()
    {
        if (_state == Rotee.left)
            PagriestPaKreisi2();
        if (_state == Rotee.right)
            PagriestPaLabi2();
    }

    public virtual void PaLabi()
    {
        _state = Rotee.right;
        direction = 0;
    }

    public virtual void PaKreisi()
    {
        _state = Rotee.left;
        direction = 0;
    }

    public virtual void Nekur()
    {
        _state = Rotee.none;
    }

    public virtual void PagriestPaLabi2()
    {
        // Looks up the tagged object on every call; if none exists, nothing turns.
        GameObject truba = GameObject.FindGameObjectWithTag(trubaTag);
        if (truba == null)
            return;
        var rot = truba.transform.rotation.eulerAngles;
        // At 60° per second and 0.02 s a frame, a right turn lowers z by 1.2°.
        rot.z -= rotationAmount*Time.deltaTime;
        // z read from eulerAngles is below 360, so after the subtraction the else branch adds a
        // full turn, leaving the orientation unchanged: 10° becomes 8.8 + 360 = 368.8, applied as
        // 8.8°.
        if (rot.z > 360.0f)
            rot.z -= 360.0f;
        else if (rot.z < 360.0f)
            rot.z += 360.0f;
        truba.transform.eulerAngles = rot;
    }

    public virtual void PagriestPaKreisi2()
    {
        GameObject truba = GameObject.FindGameObjectWithTag(trubaTag);
        if (truba == null)
            return;
        var rot = truba.transform.rotation.eulerAngles;
        // Left turns raise z by the same amount; 350° becomes 351.2 + 360 = 711.2, applied as
        // 351.2°.
        rot.z += rotationAmount*Time.deltaTime;
        if (rot.z > 360.0f)
            rot.z -= 360.0f;
        else if (rot.z < 360.0f)
            rot.z += 360.0f;
        truba.transform.eulerAngles = rot;
    }

    /// <summary>
    /// Snaps to a multiple of 60° using 30° bands, e.g. 100° to 120°, 200° to 180° and 340° to 0°.
    /// Each test reads the original angle, so at most one band matches, and an angle of exactly 0
    /// matches none and stays.
    /// </summary>
    public virtual void Parbaude()
    {
        GameObject truba = GameObject.FindGameObjectWithTag(trubaTag);
        if (truba == null)
            return;
        var rot = truba.transform.rotation.eulerAngles;
        if (rot.z > 0 && rot.z <= 30.0f)
        {
            truba.transform.eulerAngles = new Vector3(0, 0, 0);
        }

        if (rot.z > 330.0f && rot.z <= 360.0f)
        {
            truba.transform.eulerAngles = new Vector3(0, 0, 0);
        }

        if (rot.z > 30.0f && rot.z <= 60.0f)
        {
            truba.transform.eulerAngles = new Vector3(0, 0, 60);
        }

        if (rot.z > 60.0f && rot.z <= 90.0f)
        {
            truba.transform.eulerAngles = new Vector3(0, 0, 60);
        }

        if (rot.z > 90.0f && rot.z <= 120.0f)
        {
            truba.transform.eulerAngles = new Vector3(0, 0, 120);
        }

        if (rot.z > 120.0f && rot.z <= 150.0f)
        {
            truba.transform.eulerAngles = new Vector3(0, 0, 120);
        }

        if (rot.z > 150.0f && rot.z <= 180.0f)
        {
            truba.transform.eulerAngles = new Vector3(0, 0, 180);
        }

        if (rot.z > 180.0f && rot.z <= 210.0f)
        {
            truba.transform.eulerAngles = new Vector3(0, 0, 180);
        }

        if (rot.z > 210.0f && rot.z <= 240.0f)
        {
            truba.transform.eulerAngles = new Vector3(0, 0, 240);
        }

        if (rot.z > 240.0f && rot.z <= 270.0f)
        {
            truba.transform.eulerAngles = new Vector3(0, 0, 240);
        }

        if (rot.z > 270.0f && rot.z <= 300.0f)
        {
            truba.transform.eulerAngles = new Vector3(0, 0, 300);
        }

        if (rot.z > 300.0f && rot.z <= 330.0f)
        {
            truba.transform.eulerAngles = new Vector3(0, 0, 300);
        }

        if (rot.z > 360.0f)
            rot.z -= 360.0f;
        else if (rot.z < 360.0f)
            rot.z += 360.0f;
    }

    public virtual void PagriestPaLabi()
    {
        // you can change "trubaTag" to your code.
        GameObject truba = GameObject.FindGameObjectWithTag(trubaTag);
        if (truba == null)
            return;
        // Turns the tagged object 300° about its local z at once, the same orientation as a 60°
        // turn the other way; PagriestPaKreisi turns it +60°.
        truba.transform.Rotate(0, 0, 300.0f);
    }

    public virtual void PagriestPaKreisi()
    {
        // you can change "trubaTag" to your code.
        GameObject truba = GameObject.FindGameObjectWithTag(trubaTag);
        if (truba == null)
            return;
        truba.transform.Rotate(0, 0, 60.0f);
    }
}
