/*
 * Reacts to the player object's contacts. Landing on colliders tagged "ground", "static" or
 * "noeffect" sets shared static flags in the score, sound, camera and achievement classes. A fast
 * "batuts" hit spawns a stars effect that lasts a short time, and entering a "Bolb" trigger counts
 * the balloon and destroys it. Start looks up air_control and tilt_control on "gumija41" so that a
 * ground landing can disable them. Most fields are static, so every instance shares them, and
 * Start resets several of them.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ezis_collision : MonoBehaviour
{
	[System.NonSerialized]
	public static int first_collision;
	public GameObject stars;
	[System.NonSerialized]
	public static GameObject starsPrefab;
	[System.NonSerialized]
	public static int rolling;
	[System.NonSerialized]
	public static int startcolisions;
	[System.NonSerialized]
	public static int once;
	[System.NonSerialized]
	public static int hit_tool;
	public tilt_control tiltC;
	public air_control airC;
	[System.NonSerialized]
	public static int grounded;

	public virtual void Start()
	{
		// Clearing once lets the first contact of this run record flyTime.
		once=0;
		score_system.grounded=0;
		airC=(air_control)GameObject.Find("gumija41").GetComponent(typeof(air_control));
		tiltC=(tilt_control)GameObject.Find("gumija41").GetComponent(typeof(tilt_control));
		rolling=0;
		startcolisions=1;
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		// ground landing
		if(collision.collider.name!="batuts" || first_collision==1)
		{
			// Any contact except a batuts hit made before first_collision is set starts the roll
			// and frees rotation.
			transform.Find("Hedgehog").animation.CrossFade("roll");
			gameObject.rigidbody.freezeRotation=false;
		}
		if(collision.collider.tag=="ground")
		{
			if(once==0)
			{
			// flyTime is the real time since gumija_control2.startRealTime. It is recorded only at
			// the first contact, because once then becomes 1.
			achiStarter.flyTime=Time.realtimeSinceStartup-gumija_control2.startRealTime;
			}
			once=1;
			score_system.grounded=1;
			ezis_sounds.ground=1;
			score_system.startcounting=1;
			rigidbody.freezeRotation=false;
			if(airC)
			{
				airC.enabled=false;
			}
			if(tiltC)
			{
				tiltC.enabled=false;
			}
		}
		else if(collision.collider.tag=="static")
		{
			if(once==0)
			{
			achiStarter.flyTime=Time.realtimeSinceStartup-gumija_control2.startRealTime;
			}
			once=1;
			ezis_sounds.ground=1;
			score_system.startcounting=1;
			gameObject.rigidbody.freezeRotation=false;
			// Static surfaces set rolling, which blocks the steering cases in air_control.
			rolling=1;
			gumija_control2.camera_state=2;
		}
		else if(collision.collider.tag=="noeffect")
		{
			if(once==0)
			{
			achiStarter.flyTime=Time.realtimeSinceStartup-gumija_control2.startRealTime;
			}
			once=1;
			gumija_control2.camera_state=1;
		}
			 
		 // collide with batuts
		if (((collision.collider.name == "batuts")))
		{
			// Above a relative speed of 10, stars are parented to this object so they follow it,
			// and they are destroyed after 0.4 s.
			if(collision.relativeVelocity.magnitude>10)
			{
				rolling=0;
				stars = Instantiate(starsPrefab,transform.position,transform.rotation) as GameObject;
				if(stars)
				{
					stars.transform.parent = transform;
					Destroy(stars,0.4f);
				}
			}
		}
	}

	/// <summary>
	/// Returning IEnumerator makes Unity run this as a coroutine. The hit flags are set three
	/// times, 0.05 s apart, and bolbCount rises only after about 0.1 s.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		// collide with baloon
		if (other.name == "Bolb")
		{
			achiStarter.bottles=achiStarter.bottles+1;
			score_system.balooncount=1;
			baloon_collision.popedBaloons=1;
			Destroy(other.gameObject);
			hit_tool = 0;
			baloon_collision.hit=1;
			yield return new WaitForSeconds(0.05f);
			hit_tool = 0;
			baloon_collision.hit=1;
			yield return new WaitForSeconds(0.05f);
			hit_tool = 0;
			baloon_collision.hit=1;
			getBolb.bolbCount++;
         }
	}
	
	public virtual void Update()
	{
		// Check if ezis are on the ground
		if((rigidbody) && rigidbody.IsSleeping() && score_system.inair==0)
		{
			// This fallback landing applies when the body sleeps while score_system reports the
			// object is not in the air.
			ezis_sounds.ground=1;
			score_system.startcounting=1;
			gameObject.rigidbody.freezeRotation=false;
			tiltC.enabled=false;
		}
	}
}
