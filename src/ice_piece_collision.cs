/*
 * A collision with a collider named "bomb" sets bonusLimits.lost to 1. It also strips this
 * object's Rigidbody and Collider, so it stops simulating and takes no further hits; trigger
 * contacts only print the other object's name.
 */
using UnityEngine;
[System.Serializable]
public class ice_piece_collision : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.name == "bomb")
        {
            bonusLimits.lost = 1;
            Object.Destroy(rigidbody);
            Object.Destroy(collider);
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        print(other.name);
    }

}
