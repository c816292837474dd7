/*
 * Steers the airborne ezis_inair from device tilt until Fire1 is pressed. Then it gives ezis_inair
 * to air_control, enables that component and disables itself. Update compares acceleration y
 * against a baseline refreshed at most every 0.2 s, and on gyro devices also the attitude's X
 * angle. It yaws and rolls the transform at once and records a direction code. FixedUpdate applies
 * the matching velocity change once and clears the code; no steering happens while
 * ezis_collision.rolling is not 0.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class tilt_control : MonoBehaviour
{
    public GameObject ezis_inair;
    public float inputsides;
    public float inputupdown;
    public float absinputupdown;
    public float absinputsides;
    public Vector3 gyro;
    public float tiltsides;
    public float tiltupdown;
    public float lasttiltsides;
    public float lasttiltupdown;
    public int tilt;
    public Vector3 newVelocity;
    public int direction;
    public air_control airControl;
    public Transform hedgehog;


    public virtual void Start()
    {
        this.airControl = (air_control)GetComponent(typeof(air_control));
    }

    public virtual IEnumerator settilting()
    {
        yield return new WaitForSeconds(0.2f);
        this.tilt = 0;
        yield break;
    }

    public virtual void OnEnable()
    {
        // Requires a "Hedgehog" child with "flight" and "flap" clips. Both go on layer 1 so they
        // crossfade with each other above any layer-0 clip.
        hedgehog = ezis_inair.transform.Find("Hedgehog");
        hedgehog.animation["flight"].layer = 1;
        hedgehog.animation["flap"].layer = 1;

    }

    public virtual void Update()
    {
        // The seed is the rotation quaternion's z component, taken only while the stored value is
        // still 0.
        if (air_control.oldRotationZ == 0) air_control.oldRotationZ = ezis_inair.rigidbody.transform.rotation.z;
        if (Input.GetButton("Fire1"))
        {
            this.airControl.ezis_inair = this.ezis_inair;
            this.airControl.enabled = true;
            // Disabling does not end this call; the rest of Update still runs this frame.
            this.enabled = false;
        }
        tiltsides = Input.acceleration.y;
        tiltupdown = Input.acceleration.x;
        gyro = Input.gyro.attitude.eulerAngles;
        // The attitude's X angle comes as 0 to 360; it is taken as -180 to 180 so that a tilt to
        // either side gives its sign.
        if (gyro.x > 180) gyro.x -= 360;
        // Fires when acceleration y rises more than 0.002 above the baseline, or on a gyro device
        // when the angle is below -0.01. From 0.10 to 0.15 the difference is -0.05; at dt 0.02
        // that yaws -0.5 degrees about world Y and rolls +0.3 degrees about local Z. A gyro-only
        // trigger has a zero difference, so it turns nothing.
        if ((tiltsides > lasttiltsides + 0.002f || (!(gyro.x >= -0.01f) && SystemInfo.supportsGyroscope)) && ezis_collision.rolling == 0)
        {
            direction = 1;
            ezis_inair.transform.Rotate(0, 500 * Time.deltaTime * (lasttiltsides - tiltsides), 0, Space.World);
            ezis_inair.transform.Rotate(0, 0, -300 * Time.deltaTime * (lasttiltsides - tiltsides), Space.Self);
            hedgehog.animation.CrossFade("flight");
        }
        else
            if ((tiltsides < lasttiltsides - 0.002f || (!(gyro.x <= 0.01f) && SystemInfo.supportsGyroscope)) && ezis_collision.rolling == 0)
            {
                direction = 2;
                ezis_inair.transform.Rotate(0, 500 * Time.deltaTime * (lasttiltsides - tiltsides), 0, Space.World);
                ezis_inair.transform.Rotate(0, 0, -300 * Time.deltaTime * (lasttiltsides - tiltsides), Space.Self);
                hedgehog.animation.CrossFade("flight");
            }
            else
                if (!(tiltupdown <= lasttiltupdown + 0.05f) && ezis_collision.rolling == 0)
                {
                    direction = 3;
                }
                else
                    hedgehog.animation.CrossFade("flap");

        // The tilt flag holds the baseline for 0.2 s until settilting clears it, so each
        // difference is measured against a reading up to 0.2 s old.
        if (tilt == 0)
        {
            lasttiltsides = tiltsides;
            lasttiltupdown = tiltupdown;
            StartCoroutine(settilting());
            tilt = 1;
        }

    }

    public virtual void FixedUpdate()
    {
        if (direction == 1 && ezis_inair)
        {

            // Directions 1 and 2 share one formula, and the sign comes from the difference: -0.05
            // adds -0.75 along the object's right axis.
            ezis_inair.rigidbody.velocity = (ezis_inair.rigidbody.velocity + ezis_inair.transform.right * 30 * ((lasttiltsides - tiltsides) / 2));
            direction = 0;
        }
        else
            if (direction == 2 && ezis_inair)
            {
                ezis_inair.rigidbody.velocity = (ezis_inair.rigidbody.velocity + ezis_inair.transform.right * 30 * ((lasttiltsides - tiltsides) / 2));
                direction = 0;
            }
            else
                if (direction == 3 && ezis_inair)
                {
                    // The dive takes 1/3 off world up and 1/4 off world forward once per request,
                    // since direction is cleared afterwards.
                    ezis_inair.rigidbody.velocity = ezis_inair.rigidbody.velocity - Vector3.up / 3;
                    ezis_inair.rigidbody.velocity = ezis_inair.rigidbody.velocity - Vector3.forward / 4;
                    direction = 0;
                }
    }

}
