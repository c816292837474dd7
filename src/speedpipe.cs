/*
 * Launches "ezis(Clone)" out of the pipe when it enters the trigger. launch moves it to the pose
 * of the "exit" child and sets its velocity to speks along that child's forward. It turns it to
 * face the motion, then sets camera state 0, plays "flight", clears rolling and freezes its
 * rotation.
 */
using UnityEngine;
[System.Serializable]
public class speedpipe : MonoBehaviour
{
    public Transform start;
    public Transform exit;
    public float speks;

    public speedpipe()
    {
        // A default of 25; a value saved on the component replaces it.
        speks = 25;
    }

    public virtual void launch(Transform other)
    {
        other.transform.position = exit.position;
        other.transform.rotation = exit.rotation;
        other.rigidbody.velocity = exit.forward * speks;
        // With a positive speks the direction is exit's forward, so this keeps the exit heading
        // but resets roll to world up.
        other.transform.rotation = Quaternion.LookRotation(other.rigidbody.velocity.normalized);
        gumija_control2.camera_state = 0;
        other.transform.Find("Hedgehog").animation.CrossFade("flight");
        ezis_collision.rolling = 0;
        other.rigidbody.freezeRotation = true;
    }

    public virtual void Start()
    {
        start = transform;
        // The exit point must be a direct child named "exit".
        exit = transform.Find("exit");
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.name == "ezis(Clone)") launch(other.transform);
    }
}
