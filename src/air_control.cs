/*
 * While enabled, this component steers the airborne object held in ezis_inair from mouse axes and
 * the Fire1 button, and swaps the animations of its "Hedgehog" child between flap and flight.
 * Update chooses a steering case, stores it in direction and rotates the transform at once.
 * FixedUpdate applies the matching velocity change and then sets direction back to 0, so the two
 * methods hand work over through that field. Disabling restores flap and passes ezis_inair to the
 * tilt_control on the same object before enabling it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class air_control : MonoBehaviour
{
	public float speed;
	public GameObject ezis_inair;
	public float inputsides;
	public float inputupdown;
	public float absinputupdown;
	public float absinputsides;
	public float tiltsides;
	public float tiltupdown;
	public float lasttiltsides;
	public float lasttiltupdown;
	public string message = string.Empty;
	public int tilt;
	public float oldRotation;
	[System.NonSerialized]
	public static float oldRotationZ;
	public float oldY;
	public int direction;
	public Vector3 virziens;
	public tilt_control tiltControl;
	public Transform hedgehog;

	/// <summary>
	/// Clears tilt after 0.4 s so the idle branch in Update can sample the accelerometer again,
	/// which limits sampling to about once per 0.4 s.
	/// </summary>
	public virtual IEnumerator settilting()
	{
		yield return new WaitForSeconds(0.4f);
		tilt=0;
	}

	public virtual void Start()
	{
		tiltControl=(tilt_control)GetComponent(typeof(tilt_control));
	}
	
	public virtual void OnEnable()
	{
		// ezis_inair must be assigned and must have a child named "Hedgehog" before this component
		// is enabled, because the animation calls below use the result.
		hedgehog = ezis_inair.transform.Find("Hedgehog");
		if(optionMenu.gyro==1)
		{
		// With gyro mode 1 the flight clip starts on layer 2; any other mode starts flap.
		hedgehog.animation["flight"].layer = 2;
		hedgehog.animation.CrossFade("flight");
		}
		else
		{
		hedgehog.animation["flap"].layer = 2;
		hedgehog.animation.CrossFade("flap");
		}
	}
	
	public virtual void OnDisable()
	{
		if(ezis_inair && hedgehog && typeof(tilt_control) != null)
		{
			hedgehog.animation["flight"].layer = -1;
			hedgehog.animation.CrossFade("flap");
			((tilt_control)GetComponent(typeof(tilt_control))).ezis_inair=ezis_inair;
			tiltControl.enabled=true;
		}
	}

	public virtual void Update()
	{
		// Pressing Fire1 ranks flight above flap (layer 1 against -1), and releasing swaps them
		// back. In gyro mode 1, releasing also disables this component, which runs OnDisable.
		if(Input.GetButtonDown("Fire1") && hedgehog)
		{
			oldRotation=0;
			hedgehog.animation["flap"].layer = -1;
			hedgehog.animation["flight"].layer = 1;
			hedgehog.animation.CrossFade("flight");
		}
		
		if(Input.GetButtonUp("Fire1") && hedgehog)
		{
			hedgehog.animation["flap"].layer = 1;
			hedgehog.animation["flight"].layer = -1;
			hedgehog.animation.CrossFade("flap");
			if(optionMenu.gyro==1){
				enabled=false;
			}
		}
	
		// The accelerometer values are only kept here. The idle branch below copies them into the
		// last* fields.
		tiltsides=Input.acceleration.y;
		tiltupdown=Input.acceleration.x;
		
		    inputsides = Input.GetAxis("Mouse X");
			inputupdown = Input.GetAxis("Mouse Y");

        absinputupdown = Mathf.Abs(inputupdown);
        absinputsides = Mathf.Abs(inputsides);

		
		// crazy flipping
        if ((absinputupdown < (absinputsides) - (0.05)) && (inputsides < 0) && Input.GetButton("Fire1") && ezis_collision.rolling == 0 && ezis_inair)
        {
            // This case applies when sideways input beats vertical input by more than 0.05. For
            // example, X=-0.5 and Y=0.3 give 0.3 < 0.45, so direction is 1: a yaw of -50°/s in
            // world space and a roll of 30°/s in local space. No case applies while
            // ezis_collision.rolling is set.
            direction = 1;
			ezis_inair.rigidbody.transform.Rotate(0, -50 * Time.deltaTime, 0, Space.World);
            ezis_inair.rigidbody.transform.Rotate(0, 0, 30 * Time.deltaTime, Space.Self);
        }
        else if ((absinputupdown < (absinputsides) - (0.05)) && (inputsides > 0) && Input.GetButton("Fire1") && ezis_collision.rolling == 0 && ezis_inair)
        {
            direction = 2;
			ezis_inair.rigidbody.transform.Rotate(0, 50 * Time.deltaTime, 0, Space.World);
            ezis_inair.rigidbody.transform.Rotate(0, 0, -30 * Time.deltaTime, Space.Self);

        } else if ((absinputupdown < (absinputsides) + (0.4)) && (inputupdown > 0) && Input.GetButton("Fire1") && ezis_collision.rolling == 0) 
		{
            // An upward drag qualifies while its size stays under sideways size plus 0.4. This
            // case does not check ezis_inair; FixedUpdate checks it before use.
            direction = 3;
        }

		// tilt when idle
		else if(tilt == 0)
		{
			// Reached only when no steering case applies and no sample is pending.
			lasttiltsides = tiltsides;
			lasttiltupdown = tiltupdown;
			StartCoroutine(settilting ());
			tilt = 1;
		}
	}
	
	// run physics calculation for ezis in air
    public virtual void FixedUpdate()
	{   
		// Limits the stored input to [-3, 3]. For example, 5 becomes 3, which gives a push of 1.5
		// along transform.right.
		if(inputsides > 3){
			inputsides = 3;
		}
		else if(inputsides < -3){
			inputsides = -3;
		}
	
		if (direction == 1 && ezis_inair)
        {
			// The vertical speed is saved and written back, so the sideways push changes only x
			// and z even when transform.right is tilted.
			oldY = ezis_inair.rigidbody.velocity.y;
            ezis_inair.rigidbody.velocity = ezis_inair.rigidbody.velocity + (ezis_inair.transform.right * (inputsides/2));
			Vector3 velocity = ezis_inair.rigidbody.velocity;
			velocity.y = oldY;
			ezis_inair.rigidbody.velocity = velocity;
			direction = 0;
        }
        else if (direction == 2 && ezis_inair)
        {
			oldY = ezis_inair.rigidbody.velocity.y;
            ezis_inair.rigidbody.velocity = ezis_inair.rigidbody.velocity + (ezis_inair.transform.right * (inputsides/2));
			Vector3 velocity = ezis_inair.rigidbody.velocity;
			velocity.y = oldY;
			ezis_inair.rigidbody.velocity = velocity;
			direction = 0;
        }
        else if (direction == 3 && ezis_inair)
        {
            // Each step that sets direction 3 takes 1 from y velocity and 0.5 from world z
            // velocity.
            ezis_inair.rigidbody.velocity = ezis_inair.rigidbody.velocity + (-Vector3.up);
            ezis_inair.rigidbody.velocity = ezis_inair.rigidbody.velocity - (Vector3.forward/2);
			direction = 0;
        }
	}
}
