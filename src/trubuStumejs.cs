/*
 * Moves the pipe along its local negative z at forwardSpeed units per second until the run is won
 * or lost. It jumps back to spawnPoint when it collides with an object named Trubu_relokate_point.
 */
using UnityEngine;
[System.Serializable]
public class trubuStumejs : MonoBehaviour
{
    public int speed;
    public static int forwardSpeed = 100;
    public GameObject spawnPoint;

    public trubuStumejs()
    {
        speed = 10;
    }

    public virtual void Start()
    {
        // forwardSpeed is static and shared by every pipe; resetting it here clears a previous
        // run's reduction.
        forwardSpeed = 100;
    }

    public virtual void Update()
    {
        // move the pipe to bonus trubenjs
        if (TimeCounter.win != 1 && bonusLimits.lost != 1)
            transform.Translate(-Vector3.forward*forwardSpeed*Time.deltaTime);
    }

    public virtual void FixedUpdate()
    {
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Trubu_relokate_point")
            transform.position = spawnPoint.transform.position;
    }
}
