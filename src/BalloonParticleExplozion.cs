/*
 * When any collider enters this trigger, shows balloonExpl and plays its idle animation. If an
 * explosion prefab is set, it spawns a copy of that prefab and a copy of balloonExpl here. It then
 * removes the balloon at once, this object after 0.5 s, the burst copy after 0.3 s and the
 * particles after 2 s.
 */
using UnityEngine;
[System.Serializable]
public class BalloonParticleExplozion : MonoBehaviour
{
    public GameObject explosion;
    public GameObject balloon;
    public GameObject balloonExpl;

    public virtual void Start()
    {
        // Until a trigger entry, balloonExpl stays hidden with its idle animation stopped.
        balloonExpl.animation.Stop("idle");
        balloonExpl.renderer.enabled = false;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        balloonExpl.animation.Play("idle");
        balloonExpl.renderer.enabled = true;
        if (explosion)
        {
            var particles = (GameObject) Instantiate(explosion, transform.position, Quaternion.identity);
            var burst = (GameObject) Instantiate(balloonExpl, transform.position, Quaternion.identity);
            if (other)
            {
                // Later entries before the object is gone spawn no second burst.
                collider.enabled = false;
                Destroy(balloon);
                Destroy(gameObject, 0.5f);
                Destroy(burst, 0.3f);
                Destroy(particles, 2);
            }
        }
    }
}
