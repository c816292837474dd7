/*
 * When "ezis(Clone)" hits this object while first_collision is 0, a relative speed above 20
 * launches it forward and upward with rotation frozen. A slower hit sets first_collision and lets
 * it roll. Each launch adds one to bankingPlus and keeps batuts_hit at 1 for 0.2 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class batuts : MonoBehaviour
{
	[System.NonSerialized]
	public static int bankingPlus = 1;
	[System.NonSerialized]
	public static int batuts_hit;
	
	public virtual IEnumerator resethit()
	{
		yield return new WaitForSeconds(0.2f);
		batuts_hit = 0;
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		 // collide with batuts
		if (collision.collider.name == "ezis(Clone)" && ezis_collision.first_collision == 0)
		{
			if(collision.relativeVelocity.magnitude > 20)
			{
				collision.collider.transform.Find("Hedgehog").animation.CrossFade("flight");
				// Zeroes the x component of the rotation quaternion and then the z component,
				// keeping y and w, so pitch and roll parts are dropped before the launch.
				Quaternion a=collision.collider.transform.rotation;
				a.x = 0;
				collision.collider.transform.rotation=a;
				Quaternion b=collision.collider.transform.rotation;
				b.z = 0;
				collision.collider.transform.rotation=b;
				batuts_hit=1;
				StartCoroutine(resethit());
				bankingPlus=bankingPlus+1;
				// For example, a relative speed of 30 gives 30 along forward plus 15 along up.
				collision.collider.rigidbody.velocity = collision.collider.transform.forward * collision.relativeVelocity.magnitude;
				collision.collider.rigidbody.velocity = collision.collider.rigidbody.velocity + (collision.collider.transform.up * collision.relativeVelocity.magnitude/2);
				collision.collider.rigidbody.freezeRotation = true;
			}
			else
			{
				// While this shared flag stays 1, later hits skip this handler entirely.
				ezis_collision.first_collision=1;
				collision.collider.rigidbody.freezeRotation = false;
				collision.collider.transform.Find("Hedgehog").animation.Play("roll");
			}
		}
	}
}
