/*
 * Keeps its "Take 001" clip frozen at speed 0 until "ezis(Clone)" hits it. The hit turns gravity
 * on and pushes the body along its forward by 50000 times the impact speed. While driving with
 * positive x velocity, the clip speed follows the velocity magnitude divided by 100. Every frame
 * its position is written to piece_colision.hitpoint.
 */
using UnityEngine;
[System.Serializable]
public class traktors : MonoBehaviour
{
    public float inputsides;
    public float inputupdown;
    public int drive;
    public Transform thisTransform;
    public float hitForce;

    public virtual void Start()
    {
        ((AnimationState)animation["Take 001"]).speed = 0;
        this.drive = 0;
        this.thisTransform = transform;
        animation.Play();
    }

    public virtual void Update()
    {
        // Calling Play each frame keeps the clip running; its speed alone decides whether it
        // moves.
        animation.Play();
        if (drive == 1)
        {
            if (rigidbody.velocity.x > 0)
            {
                ((AnimationState)animation["Take 001"]).speed = rigidbody.velocity.magnitude / 100;
            }
            else
            {
                // Magnitude is never negative, so this is a test for under 0.05. That zeroes the
                // body and ends driving until the next hit.
                if (rigidbody.velocity.magnitude < 0.05f && rigidbody.velocity.magnitude > -0.05f && drive == 1)
                {
                    ((AnimationState)animation["Take 001"]).speed = 0;
                    rigidbody.velocity = Vector3.zero;
                    drive = 0;
                }
            }
        }
        piece_colision.hitpoint = thisTransform.position;
    }

    public virtual void FixedUpdate()
    {
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        // This is recorded for every collision but used only for the player: an impact at 3 units
        // a second gives a force of 150000.
        hitForce = collision.relativeVelocity.magnitude;
        if (collision.collider.name == "ezis(Clone)")
        {
            drive = 1;
            rigidbody.useGravity = true;
            rigidbody.AddForce(thisTransform.forward * hitForce * 50000);
        }
    }
}
